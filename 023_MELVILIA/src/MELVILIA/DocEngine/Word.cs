/*
 * One layout token — a text word, a run of spaces counted in SpaceCnt, or a line break — with the
 * position and size that TextFormatter assigns.
 */
using System;

namespace MELVILIA.DocEngine;

[LightweightSerializable]
public class Word
{
    public float PosX;

    public float PosY;

    public float Height;

    public float CellDescent;

    public string String;

    public bool LineBreak;

    public int SpaceCnt;

    public float Width { get; set; }

    public Word()
    {
    }

    public Word(int width, int height)
    {
        Width = width;
        Height = height;
    }

    /// <summary>
    /// Copies only the content and width; Format reassigns the position, height and descent.
    /// </summary>
    public Word Clone()
    {
        return new Word
        {
            String = String,
            Width = Width,
            LineBreak = LineBreak,
            SpaceCnt = SpaceCnt
        };
    }

    public override string ToString()
    {
        return String;
    }
}
