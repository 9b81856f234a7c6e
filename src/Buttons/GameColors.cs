/*
 * Maps each of the six GameColor members to a fixed System.Drawing color, used for piece outlines
 * and round-button fills; any other value, such as an out-of-range cast, throws.
 */
using System;

namespace Puzzle.Buttons;

public enum GameColor
{
    BLUE,
    RED,
    PURPLE,
    YELLOW,
    WHITE,
    GREEN
}

internal static class GameColors
{
    public static Color toColor(this GameColor gameColor)
    {
        return gameColor switch
        {
            GameColor.BLUE => Color.DarkSlateBlue,
            GameColor.RED => Color.DarkRed,
            GameColor.PURPLE => Color.MediumPurple,
            GameColor.YELLOW => Color.DarkGoldenrod,
            GameColor.WHITE => Color.DarkSlateGray,
            GameColor.GREEN => Color.ForestGreen,
            _ => throw new Exception("Invalid color in baza danix(database)")
        };
    }
}
