// Stand-in for DevExpress XtraGrid.Views.BandedGrid: a grid view whose columns are gathered under bands (captioned
// column groups shown above the column headers), written from the callers in src/.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView
    {
        private readonly GridBandCollection bands;

        public BandedGridView()
        {
            bands = new GridBandCollection(this);
        }

        public GridBandCollection Bands
        {
            get { return bands; }
        }

        internal override GridColumn CreateColumn()
        {
            return new BandedGridColumn();
        }

        /// <summary>The shown columns band by band (bands in order, columns in their shown order); a column under
        /// no band is not shown.</summary>
        internal override IList<GridColumn> ShownColumns
        {
            get
            {
                IList<GridColumn> shown = WithoutGroupedColumns(VisibleColumns);
                List<GridColumn> ordered = new List<GridColumn>();
                // Bands are taken in collection order, and their VisibleIndex is never read here,
                // so setting it does not reorder them; DevExpress shows bands by their
                // VisibleIndex.
                foreach (GridBand band in bands)
                {
                    if (!band.Visible)
                        continue;
                    foreach (GridColumn column in shown)
                    {
                        BandedGridColumn banded = column as BandedGridColumn;
                        if (banded != null && banded.OwnerBand == band)
                            ordered.Add(column);
                    }
                }
                return ordered;
            }
        }

        /// <summary>Columns made for the fields of the rows go under the first band.</summary>
        internal override void OnColumnPopulated(GridColumn column)
        {
            if (bands.Count > 0)
                bands[0].Columns.Add((BandedGridColumn)column);
        }

        /// <summary>The band a shown column is under, for the band headers painted above the column headers.</summary>
        internal override GridBand BandOf(GridColumn column)
        {
            BandedGridColumn banded = column as BandedGridColumn;
            return banded != null && banded.OwnerBand != null && bands.Contains(banded.OwnerBand) ? banded.OwnerBand : null;
        }
    }

    public class BandedGridColumn : GridColumn
    {
        /// <summary>The band the column is under, or null.</summary>
        internal GridBand OwnerBand { get; set; }
    }

    /// <summary>A captioned group of columns of a banded view.</summary>
    public class GridBand
    {
        private readonly GridBandColumnCollection columns;
        private string caption = string.Empty;
        private bool visible = true;

        public GridBand()
        {
            columns = new GridBandColumnCollection(this);
        }

        public string Name { get; set; } = string.Empty;

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? string.Empty;
                Changed();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Changed();
            }
        }

        /// <summary>
        /// Width and VisibleIndex are only stored here: setting them calls no Changed and redraws
        /// nothing, whereas DevExpress resizes or moves the band when they change.
        /// </summary>
        public int Width { get; set; }

        public int VisibleIndex { get; set; }

        public BandedGridView View { get; internal set; }

        public GridBandColumnCollection Columns
        {
            get { return columns; }
        }

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public OptionsBand OptionsBand { get; } = new OptionsBand();

        internal void Changed()
        {
            if (View != null)
                View.OnLayoutChanged();
        }

        public override string ToString()
        {
            return caption;
        }
    }

    public class OptionsBand
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowPress { get; set; } = true;
    }

    /// <summary>
    /// Bands here form a single flat level. DevExpress bands can also hold nested child bands
    /// through GridBand.Children, which this stub does not have.
    /// </summary>
    public class GridBandCollection : Collection<GridBand>
    {
        private readonly BandedGridView view;

        internal GridBandCollection(BandedGridView view)
        {
            this.view = view;
        }

        public void AddRange(GridBand[] items)
        {
            foreach (GridBand item in items)
                Add(item);
        }

        protected override void InsertItem(int index, GridBand item)
        {
            base.InsertItem(index, item);
            item.View = view;
            foreach (BandedGridColumn column in item.Columns)
            {
                if (!view.Columns.Contains(column))
                    view.Columns.Add(column);
            }
            view.OnLayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.OnLayoutChanged();
        }
    }

    /// <summary>The columns under a band; adding one adds it to the view as well (hidden until shown).</summary>
    public class GridBandColumnCollection : Collection<BandedGridColumn>
    {
        private readonly GridBand band;

        internal GridBandColumnCollection(GridBand band)
        {
            this.band = band;
        }

        /// <summary>The band's column for the field (or with the name).</summary>
        public BandedGridColumn this[string fieldName]
        {
            get
            {
                foreach (BandedGridColumn column in this)
                {
                    if (string.Equals(column.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))
                        return column;
                }
                foreach (BandedGridColumn column in this)
                {
                    if (string.Equals(column.Name, fieldName, StringComparison.Ordinal))
                        return column;
                }
                return null;
            }
        }

        /// <summary>How many of the band's columns are shown.</summary>
        public int VisibleColumnCount
        {
            get
            {
                int count = 0;
                foreach (BandedGridColumn column in this)
                {
                    if (column.Visible)
                        count++;
                }
                return count;
            }
        }

        protected override void InsertItem(int index, BandedGridColumn item)
        {
            if (item.OwnerBand != null && item.OwnerBand != band)
                item.OwnerBand.Columns.Remove(item);
            base.InsertItem(index, item);
            item.OwnerBand = band;
            if (band.View != null)
            {
                if (!band.View.Columns.Contains(item))
                    band.View.Columns.Add(item);
                else
                    band.View.OnLayoutChanged();
            }
        }

        protected override void RemoveItem(int index)
        {
            BandedGridColumn item = this[index];
            base.RemoveItem(index);
            item.OwnerBand = null;
            if (band.View != null)
                band.View.Columns.Remove(item);
        }

        protected override void ClearItems()
        {
            List<BandedGridColumn> removed = new List<BandedGridColumn>(this);
            base.ClearItems();
            foreach (BandedGridColumn item in removed)
            {
                item.OwnerBand = null;
                if (band.View != null)
                    band.View.Columns.Remove(item);
            }
        }

        protected override void SetItem(int index, BandedGridColumn item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }
    }
}
