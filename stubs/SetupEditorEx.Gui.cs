// Stand-in for the LANNOLOR setup editor (the host that loads this plug-in): the base of its property
// controls and its property grid, shown here as a plain tree of "name: value". Only the members the plug-in calls.
using System.Collections.ObjectModel;
using System.Windows.Forms;
using LANNOLOR.SetupEditorEx.Data;

namespace LANNOLOR.SetupEditorEx.Gui
{
    public class PropertyControlBase : UserControl
    {
        private object pfs;
        protected LannolorSePropertyGrid lannolorSePropertyGrid;

        public PropertyControlBase()
        {
            lannolorSePropertyGrid = new LannolorSePropertyGrid();
            lannolorSePropertyGrid.Dock = DockStyle.Fill;
            Controls.Add(lannolorSePropertyGrid);
        }

        public object GetPfs()
        {
            return pfs;
        }

        public void SetPfs(object pfs)
        {
            this.pfs = pfs;
            SetData();
        }

        public void SetData()
        {
            SetDataCore();
        }

        protected virtual void SetDataCore()
        {
        }

        /// <summary>
        /// The host hands the control the sync pump of the setup being edited.
        /// </summary>
        public void SetSyncPump(SyncPump syncer)
        {
            InitSyncRules(syncer);
        }

        protected virtual void InitSyncRules(SyncPump syncer)
        {
        }
    }

    public class LannolorSePropertyGrid : TreeView
    {
        private readonly LannolorSePropertyCollection item;

        public LannolorSePropertyGrid()
        {
            item = new LannolorSePropertyCollection(Nodes);
        }

        public LannolorSePropertyCollection Item
        {
            get { return item; }
        }
    }

    public class LannolorSePropertyCollection : Collection<LannolorSeProperty>
    {
        private readonly TreeNodeCollection nodes;

        public LannolorSePropertyCollection(TreeNodeCollection nodes)
        {
            this.nodes = nodes;
        }

        public LannolorSeProperty Add(string name, object value, bool isReadOnly, string category, string description, bool isVisible)
        {
            TreeNode node = nodes.Add(name + ": " + value);
            if (node.Parent != null)
                node.Parent.Expand();
            LannolorSeProperty property = new LannolorSeProperty(name, value, isReadOnly, category, description, isVisible, new LannolorSePropertyCollection(node.Nodes));
            Add(property);
            return property;
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            nodes.Clear();
        }
    }

    public class LannolorSeProperty
    {
        public LannolorSeProperty(string name, object value, bool isReadOnly, string category, string description, bool isVisible, LannolorSePropertyCollection children)
        {
            Name = name;
            Value = value;
            IsReadOnly = isReadOnly;
            Category = category;
            Description = description;
            IsVisible = isVisible;
            Children = children;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
        public bool IsReadOnly { get; private set; }
        public string Category { get; private set; }
        public string Description { get; private set; }
        public bool IsVisible { get; private set; }
        public LannolorSePropertyCollection Children { get; private set; }
        public object Tag1 { get; set; }
        public object Tag2 { get; set; }
        public bool IsBrowsable { get; set; }
        public LannolorSeProperty Parent { get; set; }
    }
}
