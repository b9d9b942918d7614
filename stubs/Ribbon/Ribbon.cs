// Stand-in for the "Office 2007 style" WinForms ribbon library, which no registry serves: a plain
// working control with the members the forms call. It shows its tabs as tab pages, each panel as a
// group of buttons and the orb as a menu button, and raises Click on the clicked item.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms
{
    public enum RibbonButtonStyle { Normal, DropDown, SplitDropDown }

    public enum RibbonArrowDirection { Up, Down, Left, Right }

    public enum RibbonElementSizeMode { None, DropDown, Overflow, Compact, Medium, Large }

    public class Ribbon : Control
    {
        private readonly RibbonCollection<RibbonTab> _tabs;
        private readonly RibbonOrbDropDown _orbDropDown = new RibbonOrbDropDown();
        private readonly RibbonQuickAccessToolbar _quickAccessToolbar = new RibbonQuickAccessToolbar();
        private readonly TabControl _tabControl = new TabControl();
        private readonly Button _orb = new Button();
        private bool _orbVisible = true;

        public Ribbon()
        {
            _tabs = new RibbonCollection<RibbonTab>(tab => { tab.Owner = this; Rebuild(); });
            Dock = DockStyle.Top;
            Height = 138;
            _orb.Text = "Menú";
            _orb.Dock = DockStyle.Left;
            _orb.Width = 60;
            _orb.Click += delegate { ShowOrbMenu(); };
            _tabControl.Dock = DockStyle.Fill;
            Controls.Add(_tabControl);
            Controls.Add(_orb);
        }

        public RibbonCollection<RibbonTab> Tabs { get { return _tabs; } }

        public RibbonOrbDropDown OrbDropDown { get { return _orbDropDown; } }

        public RibbonQuickAccessToolbar QuickAcessToolbar { get { return _quickAccessToolbar; } }

        public Image OrbImage
        {
            get { return _orb.Image; }
            set { _orb.Image = value; _orb.Text = value == null ? "Menú" : ""; }
        }

        public bool OrbVisible
        {
            get { return _orbVisible; }
            set { _orbVisible = value; _orb.Visible = value; }
        }

        /// <summary>
        /// QuickAccessVisible, Minimized and TabSpacing are stored only, and nothing here reads
        /// them. The library's ribbon uses them to hide its toolbar, collapse its panels or space
        /// its tabs.
        /// </summary>
        public bool QuickAccessVisible { get; set; }

        public bool Minimized { get; set; }

        public int TabSpacing { get; set; }

        private void ShowOrbMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (RibbonButton item in OrbDropDown.MenuItems)
            {
                RibbonButton clicked = item;
                menu.Items.Add(item.Text, item.Image, delegate { clicked.PerformClick(); });
            }
            menu.Show(_orb, new Point(0, _orb.Height));
        }

        /// <summary>Shows the tabs, panels and buttons anew after any of them is added.</summary>
        internal void Rebuild()
        {
            _tabControl.TabPages.Clear();
            foreach (RibbonTab tab in Tabs)
            {
                TabPage page = new TabPage(tab.Text);
                FlowLayoutPanel panels = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
                foreach (RibbonPanel panel in tab.Panels)
                {
                    GroupBox group = new GroupBox { Text = panel.Text, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
                    FlowLayoutPanel buttons = new FlowLayoutPanel { Location = new Point(3, 18), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
                    foreach (RibbonButton item in panel.Items)
                    {
                        RibbonButton clicked = item;
                        Button button = new Button
                        {
                            Text = item.Text, Image = item.Image ?? item.SmallImage, AutoSize = true,
                            TextImageRelation = TextImageRelation.ImageAboveText, MinimumSize = new Size(60, 60)
                        };
                        button.Click += delegate { clicked.PerformClick(); };
                        buttons.Controls.Add(button);
                    }
                    group.Controls.Add(buttons);
                    panels.Controls.Add(group);
                }
                page.Controls.Add(panels);
                _tabControl.TabPages.Add(page);
            }
        }
    }

    /// <summary>A list that tells its owner of each item added.</summary>
    public class RibbonCollection<T> : Collection<T>
    {
        private readonly Action<T> _added;

        internal RibbonCollection(Action<T> added) { _added = added; }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            _added(item);
        }
    }

    public class RibbonTab
    {
        private readonly RibbonCollection<RibbonPanel> _panels;

        public RibbonTab()
        {
            _panels = new RibbonCollection<RibbonPanel>(panel => { panel.OwnerTab = this; Changed(); });
        }

        public string Text { get; set; }

        public object Tag { get; set; }

        public RibbonCollection<RibbonPanel> Panels { get { return _panels; } }

        internal Ribbon Owner { get; set; }

        internal void Changed()
        {
            if (Owner != null) Owner.Rebuild();
        }
    }

    public class RibbonPanel
    {
        private readonly RibbonCollection<RibbonButton> _items;

        public RibbonPanel()
        {
            _items = new RibbonCollection<RibbonButton>(item => { item.OwnerPanel = this; if (OwnerTab != null) OwnerTab.Changed(); });
        }

        public string Text { get; set; }

        public object Tag { get; set; }

        public bool ButtonMoreVisible { get; set; }

        public RibbonCollection<RibbonButton> Items { get { return _items; } }

        internal RibbonTab OwnerTab { get; set; }
    }

    public class RibbonButton
    {
        public event EventHandler Click;

        public string Text { get; set; }

        public object Tag { get; set; }

        public Image Image { get; set; }

        public Image SmallImage { get; set; }

        /// <summary>
        /// Style, arrow and size mode are stored only, so every button is drawn alike. The library
        /// draws drop-down and split buttons with an arrow.
        /// </summary>
        public RibbonButtonStyle Style { get; set; }

        public RibbonArrowDirection DropDownArrowDirection { get; set; }

        public Size DropDownArrowSize { get; set; }

        public RibbonElementSizeMode MaxSizeMode { get; set; }

        public RibbonPanel OwnerPanel { get; internal set; }

        public RibbonTab OwnerTab { get { return OwnerPanel == null ? null : OwnerPanel.OwnerTab; } }

        public void PerformClick()
        {
            if (Click != null) Click(this, EventArgs.Empty);
        }
    }

    public class RibbonOrbMenuItem : RibbonButton
    {
    }

    public class RibbonOrbDropDown
    {
        private readonly Collection<RibbonButton> _menuItems = new Collection<RibbonButton>();

        public Collection<RibbonButton> MenuItems { get { return _menuItems; } }

        public int BorderRoundness { get; set; }

        public Point Location { get; set; }

        public string Name { get; set; }

        public Size Size { get; set; }

        public int TabIndex { get; set; }
    }

    public class RibbonQuickAccessToolbar
    {
        public string AltKey { get; set; }

        public Image Image { get; set; }

        public object Tag { get; set; }

        public string Text { get; set; }

        public string ToolTip { get; set; }

        public Image ToolTipImage { get; set; }

        public string ToolTipTitle { get; set; }
    }
}
