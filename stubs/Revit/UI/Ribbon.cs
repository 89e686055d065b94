// Stand-in for Revit's API (Autodesk.Revit.UI.RibbonPanel, RibbonItem, PushButton, PushButtonData...): the ribbon's
// panels and buttons, recorded as the add-in builds them.
using System.Collections.Generic;
using System.Windows.Media;

namespace Autodesk.Revit.UI
{
    public partial class RibbonPanel
    {
        private readonly List<RibbonItem> items = new List<RibbonItem>();

        internal RibbonPanel(string name) { Name = name; }

        public string Name { get; }

        public bool Visible { get; set; } = true;

        public RibbonItem AddItem(RibbonItemData itemData) => Add(itemData);

        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2) => new List<RibbonItem> { Add(item1), Add(item2) };

        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2, RibbonItemData item3) => new List<RibbonItem> { Add(item1), Add(item2), Add(item3) };

        public IList<RibbonItem> GetItems() => new List<RibbonItem>(items);

        private RibbonItem Add(RibbonItemData data)
        {
            if (items.Exists(i => i.Name == data.Name)) throw new Exceptions.ArgumentException("An item with this name already exists in the panel: " + data.Name);
            var button = (PushButtonData)data;
            var item = new PushButton(button);
            items.Add(item);
            return item;
        }
    }

    public abstract partial class RibbonItemData
    {
        protected RibbonItemData(string name) { Name = name; }

        public string Name { get; }

        public string Text { get; set; }

        public string ToolTip { get; set; }
    }

    public abstract partial class ButtonData : RibbonItemData
    {
        // Held as objects: the images are WPF's, which Mono lacks; the button's data loads without them.
        private object image, largeImage;

        protected ButtonData(string name, string text) : base(name) { Text = text; }

        public ImageSource Image { get => (ImageSource)image; set => image = value; }

        public ImageSource LargeImage { get => (ImageSource)largeImage; set => largeImage = value; }
    }

    public partial class PushButtonData : ButtonData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name, text)
        {
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string AssemblyName { get; set; }

        public string ClassName { get; set; }
    }

    public abstract partial class RibbonItem
    {
        protected RibbonItem(RibbonItemData data)
        {
            Name = data.Name;
        }

        public string Name { get; }

        public bool Visible { get; set; } = true;
    }

    public partial class PushButton : RibbonItem
    {
        internal PushButton(PushButtonData data) : base(data) { }
    }
}
