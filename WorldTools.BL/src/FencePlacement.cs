using System;
using System.Collections.Generic;
using System.Drawing;
using WorldTools.BE;
using WorldTools.Common;

namespace WorldTools.BL
{
    /// <summary>
    /// Places objects one after another from the project's FenceActualCoordinate, each along a
    /// compass direction (0 north, clockwise; world Y grows northwards).
    /// </summary>
    public class FencePlacement
    {
        /// <summary>
        /// Places the object at the middle of the segment of that length and direction that starts at
        /// FenceActualCoordinate, then moves FenceActualCoordinate to the end of the segment and keeps
        /// the direction in FenceActualDirection. A ghost placement only moves the start.
        /// </summary>
        public ArmaProject PlaceObject(double direction, double length, double height, ArmaObject armaObject,
            ArmaProject project, Color color, bool ghostObject)
        {
            try
            {
                Coordinate start = project.FenceActualCoordinate;
                double radians = direction * Math.PI / 180;
                double deltaX = length * Math.Sin(radians);
                double deltaY = length * Math.Cos(radians);

                if (!ghostObject)
                {
                    Coordinate placed = new Coordinate(Guid.NewGuid());
                    placed.X = start.X + deltaX / 2;
                    placed.Y = start.Y + deltaY / 2;
                    placed.Direction = direction;
                    placed.Orientation = armaObject.ItemOrientation;
                    placed.RelativeHeight = height;
                    placed.ObjectType = armaObject.ItemTypeName;
                    placed.ObjectUniqueIdentifier = armaObject.ItemUniqueIdentifier;
                    placed.PlacedObjectSize = length;
                    placed.PlacedObjectColor = color.ToArgb();
                    project.FenceCoordinates.Add(placed);
                }

                Coordinate end = new Coordinate();
                end.X = start.X + deltaX;
                end.Y = start.Y + deltaY;
                project.FenceActualCoordinate = end;
                project.FenceActualDirection = direction;
                return project;
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in PlaceObject function", ex);
                throw;
            }
        }

        /// <summary>
        /// Runs the script's lines one after another from the direction clicked, with the objects
        /// they name by identifier. Nothing is placed when the script is wrong or names an object
        /// that is not in the list.
        /// </summary>
        public ArmaProject PlaceObject(double direction, string script, ArmaProject project, ArmaObjects armaObjects)
        {
            try
            {
                int lineIndex;
                List<WorldToolsScript.Instruction> instructions = WorldToolsScript.Parse(script, out lineIndex);
                if (instructions == null)
                    throw new ArgumentException(new WorldToolsScript().VerifyScript(script));

                List<ArmaObject> objects = new List<ArmaObject>();
                foreach (WorldToolsScript.Instruction instruction in instructions)
                {
                    ArmaObject armaObject = armaObjects.GetByIdentifier(instruction.ObjectIdentifier);
                    if (armaObject == null)
                        throw new ArgumentException("Object " + instruction.ObjectIdentifier + " of the script is not in the object list");
                    objects.Add(armaObject);
                }

                for (int i = 0; i < instructions.Count; i++)
                {
                    WorldToolsScript.Instruction instruction = instructions[i];
                    double angle = instruction.Absolute ? instruction.Angle : CommonFunctions.MergeDirections(direction, instruction.Angle);
                    // ScriptForm writes the colour's KnownColor name, or 0 for a colour without a name:
                    // then the object's own colour is used.
                    Color color = Color.FromName(instruction.Colour);
                    if (!color.IsKnownColor)
                        color = objects[i].ItemColor;
                    project = PlaceObject(angle, instruction.Length, instruction.Height, objects[i], project, color, false);
                }
                return project;
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in PlaceObject script function", ex);
                throw;
            }
        }
    }
}
