// Stand-in for AutoCAD's jigs (Editor.Drag with a DrawJig or an EntityJig). There is no mouse: each script line is
// one input. A point answer is taken as the cursor moving there and then picking it (two samples), a keyword or
// Enter as one sample, "^C" (or no answer) cancels; the jig draws after each sample that reports a change (OK), as
// AutoCAD redraws it only then.
using System;
using AcadStandIn;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum SamplerStatus { OK = 0, NoChange = 1, Cancel = 2 }

    [Flags]
    public enum UserInputControls
    {
        Accept3dCoordinates = 1, NullResponseAccepted = 2, NoNegativeResponseAccepted = 4, NoZeroResponseAccepted = 8,
        NoZDirectionOrtho = 16, DoNotEchoCancelForCtrlC = 32, AcceptMouseUpAsPoint = 64,
    }

    public abstract class JigPromptOptions : PromptOptions
    {
        protected JigPromptOptions(string message) : base(message) { }
        public UserInputControls UserInputControls { get; set; }
        internal override bool NoneAllowed => UserInputControls.HasFlag(UserInputControls.NullResponseAccepted);
    }

    public class JigPromptPointOptions : JigPromptOptions
    {
        public JigPromptPointOptions() : base("") { }
        public JigPromptPointOptions(string message) : base(message) { }
        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
    }

    /// <summary>Hands the jig the input of one Drag: the script line is read when the jig first asks.</summary>
    public class JigPrompts
    {
        private string line;
        private bool read;
        internal PromptPointResult Last { get; private set; }

        public PromptPointResult AcquirePoint(JigPromptPointOptions options)
        {
            if (!read)
            {
                line = Script.Answer((options.Message ?? "").TrimStart('\n') + (options.AppendKeywordsToMessage ? options.Keywords.ToString() : ""));
                read = true;
            }
            Keyword keyword = string.IsNullOrEmpty(line) ? null : options.Keywords.Match(line);
            Point3d? point = line == null ? null : Editor.ParsePoint(line);
            Last = line == null || line == "^C" ? new PromptPointResult { Status = PromptStatus.Cancel }
                : line.Length == 0 ? new PromptPointResult { Status = options.NoneAllowed ? PromptStatus.None : PromptStatus.Cancel }
                : keyword != null ? new PromptPointResult { Status = PromptStatus.Keyword, StringResult = keyword.GlobalName }
                : point != null ? new PromptPointResult { Status = PromptStatus.OK, Value = point.Value }
                : new PromptPointResult { Status = PromptStatus.Error, StringResult = line };
            return Last;
        }
    }

    public abstract class Jig
    {
        protected abstract SamplerStatus Sampler(JigPrompts prompts);
        internal SamplerStatus Sample(JigPrompts prompts) => Sampler(prompts);
        internal abstract void Draw();
    }

    public abstract class DrawJig : Jig
    {
        protected abstract bool WorldDraw(WorldDraw draw);
        internal override void Draw() => WorldDraw(new WorldDraw());
    }

    public abstract class EntityJig : Jig
    {
        protected EntityJig(Entity entity) { Entity = entity; }
        protected Entity Entity { get; }
        protected abstract bool Update();
        internal override void Draw() => Update();
    }

    public partial class Editor
    {
        public PromptResult Drag(Jig jig)
        {
            var prompts = new JigPrompts();
            SamplerStatus status = jig.Sample(prompts);
            PromptPointResult input = prompts.Last ?? new PromptPointResult { Status = PromptStatus.Error };
            if (status == SamplerStatus.OK) jig.Draw();
            if (status != SamplerStatus.Cancel && input.Status == PromptStatus.OK)
            {
                status = jig.Sample(prompts);
                if (status == SamplerStatus.OK) jig.Draw();
            }
            return new PromptResult { Status = status == SamplerStatus.Cancel ? PromptStatus.Cancel : input.Status, StringResult = input.StringResult };
        }

        // There is no screen: a temporary vector has nothing to be drawn on.
        public void DrawVector(Point3d from, Point3d to, int color, bool drawHighlighted) { }

        /// <summary>The pickfirst selection: there is no screen to show its grips on, so it is written out.</summary>
        public void SetImpliedSelection(ObjectId[] selectedObjects) =>
            WriteMessage("\nSelected:" + string.Concat(Array.ConvertAll(selectedObjects, id => " " + id.Handle)));
    }
}
