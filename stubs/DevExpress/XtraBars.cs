// Stand-in for the DevExpress XtraBars toolbar and popup menu, built on Windows Forms ToolStrip and
// ContextMenuStrip. Only the types and members the program's screens use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public enum BarLinkUserDefines { None, Caption, PaintStyle }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    /// <summary>
    /// A link of an item on a bar or a menu; beginGroup puts a separator before it.
    /// </summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle)
            : this(item)
        {
        }

        /// <summary>
        /// This stub keeps only the item and beginGroup and drops caption, visible, width and paint
        /// style. DevExpress applies those to the link, so a link given visible false still shows
        /// here.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, object imageIndex, BarItemPaintStyle paintStyle)
            : this(item)
        {
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; private set; }

        public bool BeginGroup { get; private set; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
        /// <summary>
        /// Makes the tool strip items of these links, with a separator before each group.
        /// </summary>
        internal void AddTo(ToolStripItemCollection items, ImageList images)
        {
            foreach (LinkPersistInfo link in this)
            {
                if (link.BeginGroup && items.Count > 0)
                {
                    items.Add(new ToolStripSeparator());
                }
                items.Add(link.Item.CreateLink(images));
            }
        }
    }

    public abstract class BarItem : Component
    {
        private readonly List<ToolStripItem> _links = new List<ToolStripItem>();
        private bool _enabled = true;

        public event ItemClickEventHandler ItemClick;

        public string Caption { get; set; }

        public int Id { get; set; }

        public int ImageIndex { get; set; } = -1;

        public string Name { get; set; }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                _links.ForEach(l => l.Enabled = value);
            }
        }

        internal ToolStripItem CreateLink(ImageList images)
        {
            ToolStripItem link = CreateToolStripItem(images);
            link.Text = Caption;
            link.Enabled = _enabled;
            if (images != null && ImageIndex >= 0 && ImageIndex < images.Images.Count)
            {
                link.Image = images.Images[ImageIndex];
            }
            link.Click += (s, e) => ItemClick?.Invoke(this, new ItemClickEventArgs(this));
            _links.Add(link);
            return link;
        }

        internal abstract ToolStripItem CreateToolStripItem(ImageList images);
    }

    public class BarButtonItem : BarItem
    {
        internal override ToolStripItem CreateToolStripItem(ImageList images)
        {
            return new ToolStripMenuItem { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
        }
    }

    /// <summary>
    /// An item that opens a drop-down of its own links.
    /// </summary>
    public class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        /// <summary>
        /// Stored but never used in this stub. A disabled item here keeps its ImageIndex image,
        /// whereas DevExpress switches to ImageIndexDisabled.
        /// </summary>
        public int ImageIndexDisabled { get; set; }

        internal override ToolStripItem CreateToolStripItem(ImageList images)
        {
            ToolStripDropDownButton button = new ToolStripDropDownButton();
            LinksPersistInfo.AddTo(button.DropDownItems, images);
            return button;
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }

        public bool DrawDragBorder { get; set; }

        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }

        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public BarDockStyle DockStyle { get; set; }

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        public BarOptions OptionsBar { get; } = new BarOptions();

        public string Text { get; set; }
    }

    public class BarDockControl : Control
    {
    }

    /// <summary>
    /// Puts each bar as a tool strip into the dock control on its side when initialisation ends.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public bool AllowShowToolbarsPopup { get; set; }

        public List<Bar> Bars { get; } = new List<Bar>();

        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();

        public Control Form { get; set; }

        public ImageList Images { get; set; }

        public List<BarItem> Items { get; } = new List<BarItem>();

        public int MaxItemId { get; set; }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Bars become tool strips only here, once, so bars or links added later never appear; a
        /// DevExpress BarManager shows them as they change. OptionsBar is ignored as well: the grip
        /// is always hidden, whereas DevExpress draws a drag border unless DrawDragBorder is false.
        /// </summary>
        public void EndInit()
        {
            foreach (Bar bar in Bars)
            {
                ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, Text = bar.Text };
                bar.LinksPersistInfo.AddTo(strip.Items, Images);
                DockControls.First(d => d.Dock.ToString() == bar.DockStyle.ToString()).Controls.Add(strip);
            }
        }
    }

    /// <summary>
    /// A context menu of links, shown at a screen point.
    /// </summary>
    public class PopupMenu : ContextMenuStrip, ISupportInitialize
    {
        public PopupMenu(IContainer container)
            : base(container)
        {
        }

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        public BarManager Manager { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            LinksPersistInfo.AddTo(Items, Manager.Images);
        }

        public void ShowPopup(Point point)
        {
            Show(point);
        }
    }
}
