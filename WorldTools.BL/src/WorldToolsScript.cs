using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using WorldTools.Common;

namespace WorldTools.BL
{
    /// <summary>
    /// Placement scripts, one instruction a line as ScriptForm writes them:
    /// InsertObjectAbs(guid;angle;height;length;colour) //text places the object at that compass angle,
    /// InsertObject(guid;angle;height;length;colour) //text turns the angle (positive clockwise) from
    /// the direction clicked. Empty lines and lines starting with // are comments.
    /// </summary>
    public class WorldToolsScript
    {
        /// <summary>
        /// One instruction line of a script.
        /// </summary>
        internal class Instruction
        {
            public bool Absolute;
            public Guid ObjectIdentifier;
            public double Angle;
            public double Height;
            public double Length;
            public string Colour;
        }

        private static readonly Regex InstructionRegex = new Regex(
            @"^(InsertObjectAbs|InsertObject)\(([^;()]*);([^;()]*);([^;()]*);([^;()]*);([^;()]*)\)\s*(//.*)?$");

        /// <summary>
        /// An empty text for a valid script, otherwise which line is wrong.
        /// </summary>
        public string VerifyScript(string script)
        {
            int lineIndex;
            return VerifyScript(script, out lineIndex);
        }

        /// <summary>
        /// An empty text for a valid script (lineIndex -1), otherwise which line is wrong
        /// (lineIndex is its index, from 0).
        /// </summary>
        public string VerifyScript(string script, out int lineIndex)
        {
            if (Parse(script, out lineIndex) != null)
                return string.Empty;
            return "Line " + (lineIndex + 1) + " is not valid: " + SplitLines(script)[lineIndex].Trim() + "\r\n" +
                   "Expected InsertObject(object;angle;height;length;colour) or InsertObjectAbs(object;angle;height;length;colour), optionally followed by //comment";
        }

        /// <summary>
        /// The instructions of the script, or null when a line is wrong (lineIndex is that line).
        /// </summary>
        internal static List<Instruction> Parse(string script, out int lineIndex)
        {
            List<Instruction> instructions = new List<Instruction>();
            string[] lines = SplitLines(script);
            for (lineIndex = 0; lineIndex < lines.Length; lineIndex++)
            {
                string line = lines[lineIndex].Trim();
                if (line.Length == 0 || line.StartsWith("//"))
                    continue;

                Match match = InstructionRegex.Match(line);
                Instruction instruction = new Instruction();
                KnownColor colour;
                if (!match.Success || !Guid.TryParse(match.Groups[2].Value.Trim(), out instruction.ObjectIdentifier) ||
                    !TryParseNumber(match.Groups[3].Value, out instruction.Angle) ||
                    !TryParseNumber(match.Groups[4].Value, out instruction.Height) ||
                    !TryParseNumber(match.Groups[5].Value, out instruction.Length) ||
                    !Enum.TryParse(match.Groups[6].Value.Trim(), out colour))
                    return null;

                instruction.Absolute = match.Groups[1].Value == "InsertObjectAbs";
                instruction.Colour = match.Groups[6].Value.Trim();
                instructions.Add(instruction);
            }
            lineIndex = -1;
            return instructions;
        }

        private static string[] SplitLines(string script)
        {
            return (script ?? string.Empty).Replace("\r", "").Split('\n');
        }

        /// <summary>
        /// Numbers are written with the decimal separator of the culture in use, a dot or a comma.
        /// </summary>
        private static bool TryParseNumber(string text, out double value)
        {
            return double.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }
}
