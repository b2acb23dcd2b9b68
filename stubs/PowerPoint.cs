// Stand-in for the PowerPoint and Office Core COM interop: PowerPoint is a Windows host program and there is no COM here.
// Only the members Form1 uses. A presentation file is plain text, one line per slide: the slide's title.
// Slide.Copy() writes the slide to standard output instead of the clipboard.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Office.Core;

namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoFalse, msoTrue }
}

namespace PowerPoint
{
    public enum PpSlideLayout { ppLayoutTitleOnly }
    public enum PpAutoSize { ppAutoSizeShapeToFitText }
    public enum PpParagraphAlignment { ppAlignLeft }

    public class Application
    {
        public Application() { Presentations = new Presentations(this); }
        public Presentations Presentations { get; }
        public Presentation ActivePresentation { get; internal set; }
        public MsoTriState Visible { get; set; }
        /// <summary>
        /// Quit does nothing here, whereas in PowerPoint it closes the program.
        /// </summary>
        public void Quit() { }
    }

    public class Presentations
    {
        private readonly Application application;
        internal Presentations(Application application) { this.application = application; }

        /// <summary>
        /// ReadOnly, Untitled and WithWindow are ignored here, unlike PowerPoint, where they decide
        /// whether the file opens read-only, untitled or in a window.
        /// </summary>
        public Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
        {
            Presentation presentation = new Presentation();
            foreach (string title in File.ReadAllLines(FileName.Replace('\\', Path.DirectorySeparatorChar)))
                presentation.Slides.Add(presentation.Slides.Count + 1, PpSlideLayout.ppLayoutTitleOnly).Shapes[1].TextFrame.TextRange.Text = title;
            return application.ActivePresentation = presentation;
        }

        public Presentation OpenOld(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
        {
            return Open(FileName, ReadOnly, Untitled, WithWindow);
        }
    }

    public class Presentation
    {
        public Slides Slides { get; } = new Slides();

        public void SaveAs(string FileName)
        {
            List<string> titles = new List<string>();
            for (int i = 1; i <= Slides.Count; i++)
                titles.Add(Slides[i].Shapes[1].TextFrame.TextRange.Text);
            File.WriteAllLines(FileName.Replace('\\', Path.DirectorySeparatorChar), titles);
        }
    }

    public class Slides
    {
        private readonly List<Slide> list = new List<Slide>();
        public int Count { get { return list.Count; } }
        public Slide this[int index] { get { return list[index - 1]; } }

        public Slide Add(int Index, PpSlideLayout Layout)
        {
            if (Index < 1 || Index > list.Count + 1)
                throw new ArgumentOutOfRangeException("Index");
            Slide slide = new Slide(list);
            slide.Shapes.list.Add(new Shape());  //Title
            list.Insert(Index - 1, slide);
            return slide;
        }
    }

    public class Slide
    {
        private readonly List<Slide> owner;
        internal Slide(List<Slide> owner) { this.owner = owner; }
        public Shapes Shapes { get; } = new Shapes();

        public void Copy()
        {
            Console.WriteLine("Slide " + (owner.IndexOf(this) + 1) + ": " + Shapes[1].TextFrame.TextRange.Text);
            foreach (Shape shape in Shapes.list)
            {
                Graph.Chart chart = shape.OLEFormat.Object as Graph.Chart;
                if (chart != null)
                    chart.Application.DataSheet.Cells.Write(Console.Out);
            }
        }
    }

    public class Shapes
    {
        internal readonly List<Shape> list = new List<Shape>();
        public Shape this[int index] { get { return list[index - 1]; } }

        /// <summary>
        /// Position, size, FileName, icon and link arguments are ignored here and only
        /// MSGraph.Chart.8 is accepted, whereas PowerPoint places and sizes the object and embeds
        /// any registered OLE server.
        /// </summary>
        public Shape AddOLEObject(float Left, float Top, float Width, float Height, string ClassName, string FileName,
            MsoTriState DisplayAsIcon, string IconFileName, int IconIndex, string IconLabel, MsoTriState Link)
        {
            if (ClassName != "MSGraph.Chart.8")
                throw new ArgumentException("No OLE server for " + ClassName, "ClassName");
            Shape shape = new Shape();
            shape.OLEFormat.Object = new Graph.Chart();
            list.Add(shape);
            return shape;
        }
    }

    public class Shape
    {
        public TextFrame TextFrame { get; } = new TextFrame();
        public OLEFormat OLEFormat { get; } = new OLEFormat();
    }

    public class OLEFormat
    {
        public object Object { get; internal set; }
    }

    public class TextFrame
    {
        public TextRange TextRange { get; } = new TextRange();
        public PpAutoSize AutoSize { get; set; }
    }

    public class TextRange
    {
        public string Text { get; set; }
        public Font Font { get; } = new Font();
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
    }

    public class Font
    {
        public float Size { get; set; }
    }

    public class ParagraphFormat
    {
        public PpParagraphAlignment Alignment { get; set; }
    }
}
