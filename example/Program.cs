/*
 * Drives a Scene through the calls a caller would make, then prints the events it queued, in call
 * order, and the lamp's properties. Every call passes the same context dictionary. Update and
 * remove find nodes by Id, so the Ids are set by hand first. The repeated AddChildScene is refused
 * and queues nothing.
 */
using Ixdalin.Map.Domain.AggregatesModel.SceneAggregate;
using Ixdalin.Map.Domain.Events;
using Ixdalin.Map.Domain.Exceptions;
using System;
using System.Collections.Generic;

namespace Ixdalin.Map.Example
{
    /// <summary>
    /// Uses the domain model as a caller would, then prints what the scene queued.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            var context = new Dictionary<string, string> { { "user", "example" } };

            var scene = new Scene { Name = "Campus" };
            scene.NewScene(context);
            var library = scene.AddChildScene(new Scene { Name = "Library" }, context);

            var lamp = scene.AddSceneNode("node-1", "lighting", "Lamp", "Entrance lamp", new Dictionary<string, string> { { "color", "white" } }, context);
            var sensor = scene.AddSceneNode("node-2", "climate", "Sensor", "Hall sensor", new Dictionary<string, string> { { "unit", "C" } }, context);
            // The caller's repository sets the Ids when it saves the nodes.
            lamp.Id = 1;
            // Update and remove look nodes up by Id. With no node of Id 1 the update would throw,
            // and with none of Id 2 the remove would return null.
            sensor.Id = 2;
            scene.UpdateSceneNode(1, "Dimmed lamp", "Entrance lamp", new Dictionary<string, string> { { "color", "white" }, { "level", "40" } }, context);
            scene.RemoveSceneNode(2, context);

            scene.AddSceneImage("image/png", new byte[] { 0x89, 0x50, 0x4E, 0x47 }, "campus.png", context);
            scene.UpdateSceneImage("image/png", new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A }, "campus-2.png", context);

            try
            {
                // Library is already a child, so this throws MapDomainException and queues no
                // second event.
                scene.AddChildScene(library, context);
            }
            catch (MapDomainException exception)
            {
                Console.WriteLine($"Refused: {exception.Message}");
            }

            // Events hold the objects themselves, and updates change those objects in place. So
            // the lamp's added and modified events both print "Dimmed lamp", and both image events
            // print "campus-2.png".
            foreach (var domainEvent in scene.DomainEvents)
            {
                var carried = domainEvent switch
                {
                    SceneDomainEvent e => e.Scene.Name,
                    SceneNodeDomainEvent e => e.SceneNode.Name,
                    SceneImageDomainEvent e => e.SceneImage.FileName,
                    _ => string.Empty
                };
                Console.WriteLine($"{domainEvent.GetType().Name}: {carried}");
            }

            foreach (var property in lamp.Properties)
            {
                Console.WriteLine($"{lamp.Name} {property.Key} = {property.Value}");
            }
        }
    }
}
