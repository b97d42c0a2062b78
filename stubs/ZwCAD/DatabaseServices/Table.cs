// Stand-in for ZwCAD's ZwSoft.ZwCAD.DatabaseServices.Table: rows and columns with sizes, cells with values,
// text heights, styles and alignment, merged ranges, breaking; its outline is the grid drawn down and to
// the right from Position.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>
    /// GenerateLayout has an empty body in this stub, so row heights and column widths stay exactly
    /// as they were set and never grow to fit the cell text. In ZwCAD, GenerateLayout recomputes
    /// the table's layout.
    /// </summary>
    public enum CellAlignment { TopLeft = 1, TopCenter = 2, TopRight = 3, MiddleLeft = 4, MiddleCenter = 5, MiddleRight = 6, BottomLeft = 7, BottomCenter = 8, BottomRight = 9 }
    public enum RowType { Unknown = 0, DataRow = 1, TitleRow = 2, HeaderRow = 4 }
    [Flags] public enum TableBreakFlowDirection { Right = 1, DownOrUp = 2, Left = 4 }

    internal sealed class TableLine { public double Size; public double TextHeight; public ObjectId TextStyle; public int Alignment; }
    internal sealed class TableCell { public int Row, Col; public object Value; public double TextHeight; public ObjectId TextStyle; public int Alignment; }

    public class Table : BlockReference
    {
        internal List<TableLine> rows = new List<TableLine>(), cols = new List<TableLine>();
        internal List<TableCell> cells = new List<TableCell>();
        internal List<int[]> merged = new List<int[]>();
        internal ObjectId tableStyle;
        internal bool breakEnabled;
        internal int breakFlow = (int)TableBreakFlowDirection.Right;
        internal double breakSpacing;
        internal List<double> breakHeights = new List<double>();

        public Table() { }
        public ObjectId TableStyle { get => tableStyle; set => tableStyle = value; }
        public int NumRows => rows.Count;
        public int NumColumns => cols.Count;
        public double Width => cols.Sum(c => c.Size);
        public double Height => rows.Sum(r => r.Size);
        public bool BreakEnabled { get => breakEnabled; set => breakEnabled = value; }
        public TableBreakFlowDirection BreakFlowDirection { get => (TableBreakFlowDirection)breakFlow; set => breakFlow = (int)value; }
        public void SetBreakHeight(int index, double height) { while (breakHeights.Count <= index) breakHeights.Add(0); breakHeights[index] = height; }
        public void SetBreakSpacing(double spacing) => breakSpacing = spacing;
        public double BreakSpacing => breakSpacing;

        TableStyle Style => tableStyle.Stub?.Object as TableStyle;
        internal double DefaultTextHeight => Style?.textHeight ?? 4.5;

        public void SetSize(int numRows, int numColumns)
        {
            double h = DefaultTextHeight * 2, w = DefaultTextHeight * 10;
            while (rows.Count < numRows) rows.Add(new TableLine { Size = rows.Count > 0 ? rows[rows.Count - 1].Size : h });
            if (rows.Count > numRows) rows.RemoveRange(numRows, rows.Count - numRows);
            while (cols.Count < numColumns) cols.Add(new TableLine { Size = cols.Count > 0 ? cols[cols.Count - 1].Size : w });
            if (cols.Count > numColumns) cols.RemoveRange(numColumns, cols.Count - numColumns);
            cells.RemoveAll(c => c.Row >= numRows || c.Col >= numColumns);
        }
        public void InsertRows(int row, double height, int rowsToInsert)
        {
            for (int i = 0; i < rowsToInsert; i++) rows.Insert(row, new TableLine { Size = height });
            foreach (var c in cells) if (c.Row >= row) c.Row += rowsToInsert;
            foreach (var m in merged) { if (m[0] >= row) m[0] += rowsToInsert; if (m[2] >= row) m[2] += rowsToInsert; }
        }
        public void DeleteRows(int row, int rowsToDelete)
        {
            rows.RemoveRange(row, rowsToDelete);
            cells.RemoveAll(c => c.Row >= row && c.Row < row + rowsToDelete);
            foreach (var c in cells) if (c.Row >= row + rowsToDelete) c.Row -= rowsToDelete;
            merged.RemoveAll(m => m[0] < row + rowsToDelete && m[2] >= row);
            foreach (var m in merged) if (m[0] >= row + rowsToDelete) { m[0] -= rowsToDelete; m[2] -= rowsToDelete; }
        }
        public void InsertColumns(int col, double width, int columnsToInsert)
        {
            for (int i = 0; i < columnsToInsert; i++) cols.Insert(col, new TableLine { Size = width });
            foreach (var c in cells) if (c.Col >= col) c.Col += columnsToInsert;
        }
        public void DeleteColumns(int col, int columnsToDelete)
        {
            cols.RemoveRange(col, columnsToDelete);
            cells.RemoveAll(c => c.Col >= col && c.Col < col + columnsToDelete);
            foreach (var c in cells) if (c.Col >= col + columnsToDelete) c.Col -= columnsToDelete;
        }
        public void MergeCells(CellRange range)
        {
            if (range.TopRow < 0 || range.BottomRow >= NumRows || range.LeftColumn < 0 || range.RightColumn >= NumColumns) throw new Runtime.Exception(ErrorStatus.InvalidInput, "range outside the table");
            merged.RemoveAll(m => m[0] <= range.BottomRow && m[2] >= range.TopRow && m[1] <= range.RightColumn && m[3] >= range.LeftColumn);
            merged.Add(new[] { range.TopRow, range.LeftColumn, range.BottomRow, range.RightColumn });
        }
        /// <summary>
        /// Only a merge whose top-left cell equals the range's top-left cell is removed here. ZwCAD
        /// unmerges the merged cells that lie in the given range.
        /// </summary>
        public void UnmergeCells(CellRange range) => merged.RemoveAll(m => m[0] == range.TopRow && m[1] == range.LeftColumn);
        public CellRange GetMergeRange(int row, int col)
        {
            var m = merged.FirstOrDefault(x => row >= x[0] && row <= x[2] && col >= x[1] && col <= x[3]);
            return m == null ? null : CellRange.Create(this, m[0], m[1], m[2], m[3]);
        }
        public void GenerateLayout() { }
        public void SetColumnWidth(double width) { foreach (var c in cols) c.Size = width; }
        public void SetRowHeight(double height) { foreach (var r in rows) r.Size = height; }

        public RowsCollection Rows => new RowsCollection(this);
        public ColumnsCollection Columns => new ColumnsCollection(this);
        public CellCollection Cells => new CellCollection(this);

        internal TableCell CellData(int r, int c, bool create)
        {
            if (r < 0 || r >= NumRows || c < 0 || c >= NumColumns) throw new Runtime.Exception(ErrorStatus.InvalidInput, "cell " + r + "," + c + " outside the table");
            var d = cells.FirstOrDefault(x => x.Row == r && x.Col == c);
            if (d == null && create) { d = new TableCell { Row = r, Col = c }; cells.Add(d); }
            return d;
        }
        internal double TextHeightAt(int r, int c) { var d = CellData(r, c, false); return d?.TextHeight > 0 ? d.TextHeight : rows[r].TextHeight > 0 ? rows[r].TextHeight : cols[c].TextHeight > 0 ? cols[c].TextHeight : DefaultTextHeight; }
        internal int AlignmentAt(int r, int c) { var d = CellData(r, c, false); return d?.Alignment > 0 ? d.Alignment : rows[r].Alignment > 0 ? rows[r].Alignment : cols[c].Alignment > 0 ? cols[c].Alignment : (int)CellAlignment.TopLeft; }

        // ---- geometry: the grid lies to the right of and below Position ----
        Vector3d Xd => new Vector3d(Math.Cos(rotation), Math.Sin(rotation), 0);
        Vector3d Yd => new Vector3d(-Math.Sin(rotation), Math.Cos(rotation), 0);
        Point3d At(double x, double y) => position + Xd * x - Yd * y;
        double ColX(int c) => cols.Take(c).Sum(x => x.Size);
        double RowY(int r) => rows.Take(r).Sum(x => x.Size);
        bool Hidden(int r, int c) => merged.Any(m => r >= m[0] && r <= m[2] && c >= m[1] && c <= m[3] && (r != m[0] || c != m[1]));
        void CellBox(int r, int c, out double x0, out double y0, out double x1, out double y1)
        {
            var m = merged.FirstOrDefault(x => x[0] == r && x[1] == c);
            x0 = ColX(c); y0 = RowY(r);
            x1 = ColX(m == null ? c + 1 : m[3] + 1); y1 = RowY(m == null ? r + 1 : m[2] + 1);
        }
        internal override List<Seg> Pieces()
        {
            var l = new List<Seg>();
            for (int r = 0; r < NumRows; r++)
                for (int c = 0; c < NumColumns; c++)
                {
                    if (Hidden(r, c)) continue;
                    CellBox(r, c, out double x0, out double y0, out double x1, out double y1);
                    l.Add(Seg.Line(At(x0, y0), At(x1, y0))); l.Add(Seg.Line(At(x1, y0), At(x1, y1)));
                    l.Add(Seg.Line(At(x1, y1), At(x0, y1))); l.Add(Seg.Line(At(x0, y1), At(x0, y0)));
                }
            return l;
        }
        public override void TransformBy(Matrix3d m)
        {
            var x = Xd.TransformBy(m); double f = m.ScaleFactor;
            position = position.TransformBy(m); rotation = Math.Atan2(x.Y, x.X);
            foreach (var r in rows) { r.Size *= f; r.TextHeight *= f; }
            foreach (var c in cols) { c.Size *= f; c.TextHeight *= f; }
            foreach (var c in cells) c.TextHeight *= f;
        }
        /// <summary>Grid lines and one MText per filled cell.</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            foreach (var s in Pieces()) entitySet.Add(new Line(s.A, s.B) { layer = layer, colorIndex = colorIndex });
            for (int r = 0; r < NumRows; r++)
                for (int c = 0; c < NumColumns; c++)
                {
                    var d = CellData(r, c, false);
                    if (d?.Value == null || Hidden(r, c)) continue;
                    CellBox(r, c, out double x0, out double y0, out double x1, out double y1);
                    int a = AlignmentAt(r, c);
                    double fx = ((a - 1) % 3) / 2.0, fy = ((a - 1) / 3) / 2.0;
                    var mt = new MText
                    {
                        location = At(x0 + (x1 - x0) * fx, y0 + (y1 - y0) * fy), contents = Convert.ToString(d.Value, CultureInfo.InvariantCulture),
                        textHeight = TextHeightAt(r, c), attachment = (AttachmentPoint)a, rotation = rotation,
                        textStyleId = d.TextStyle.IsNull ? rows[r].TextStyle : d.TextStyle,
                    };
                    mt.layer = layer; mt.colorIndex = colorIndex;
                    entitySet.Add(mt);
                }
        }
        internal override void AfterClone(DBObject source) { }
    }

    public class CellRange
    {
        internal readonly Table table;
        internal CellRange(Table t, int topRow, int leftColumn, int bottomRow, int rightColumn) { table = t; TopRow = topRow; LeftColumn = leftColumn; BottomRow = bottomRow; RightColumn = rightColumn; }
        public static CellRange Create(Table table, int topRow, int leftColumn, int bottomRow, int rightColumn) => new CellRange(table, topRow, leftColumn, bottomRow, rightColumn);
        public int TopRow { get; }
        public int LeftColumn { get; }
        public int BottomRow { get; }
        public int RightColumn { get; }
        IEnumerable<TableCell> Each()
        {
            for (int r = TopRow; r <= BottomRow; r++) for (int c = LeftColumn; c <= RightColumn; c++) yield return table.CellData(r, c, true);
        }
        public virtual CellAlignment? Alignment { get => (CellAlignment)table.AlignmentAt(TopRow, LeftColumn); set { foreach (var c in Each()) c.Alignment = (int)(value ?? CellAlignment.TopLeft); } }
        public virtual double? TextHeight { get => table.TextHeightAt(TopRow, LeftColumn); set { foreach (var c in Each()) c.TextHeight = value ?? 0; } }
        public virtual ObjectId TextStyleId { get => table.CellData(TopRow, LeftColumn, false)?.TextStyle ?? ObjectId.Null; set { foreach (var c in Each()) c.TextStyle = value; } }
        public bool IsMerged => table.GetMergeRange(TopRow, LeftColumn) != null;
    }

    public class Row : CellRange
    {
        internal Row(Table t, int r) : base(t, r, 0, r, t.NumColumns - 1) { }
        TableLine L => table.rows[TopRow];
        public double Height { get => L.Size; set => L.Size = value; }
        public int Index => TopRow;
        public override CellAlignment? Alignment { get => (CellAlignment)(L.Alignment > 0 ? L.Alignment : 1); set { L.Alignment = (int)(value ?? CellAlignment.TopLeft); base.Alignment = value; } }
        public override double? TextHeight { get => L.TextHeight > 0 ? L.TextHeight : table.DefaultTextHeight; set { L.TextHeight = value ?? 0; base.TextHeight = value; } }
        public override ObjectId TextStyleId { get => L.TextStyle; set { L.TextStyle = value; base.TextStyleId = value; } }
    }

    public class Column : CellRange
    {
        internal Column(Table t, int c) : base(t, 0, c, t.NumRows - 1, c) { }
        TableLine L => table.cols[LeftColumn];
        public double Width { get => L.Size; set => L.Size = value; }
        public int Index => LeftColumn;
        public override CellAlignment? Alignment { get => (CellAlignment)(L.Alignment > 0 ? L.Alignment : 1); set { L.Alignment = (int)(value ?? CellAlignment.TopLeft); base.Alignment = value; } }
    }

    public class Cell : CellRange
    {
        internal Cell(Table t, int r, int c) : base(t, r, c, r, c) { }
        public object Value { get => table.CellData(TopRow, LeftColumn, false)?.Value; set => table.CellData(TopRow, LeftColumn, true).Value = value; }
        public string TextString { get => Convert.ToString(Value, CultureInfo.InvariantCulture) ?? ""; set => Value = value; }
        public int Row => TopRow;
        public int Column => LeftColumn;
        public bool IsEmpty => Value == null;
    }

    public class RowsCollection : IEnumerable<Row>
    {
        readonly Table t;
        internal RowsCollection(Table t) { this.t = t; }
        public int Count => t.NumRows;
        public Row this[int index] => index >= 0 && index < t.NumRows ? new Row(t, index) : throw new Runtime.Exception(ErrorStatus.InvalidInput, "row " + index);
        public IEnumerator<Row> GetEnumerator() => Enumerable.Range(0, t.NumRows).Select(i => new Row(t, i)).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ColumnsCollection : IEnumerable<Column>
    {
        readonly Table t;
        internal ColumnsCollection(Table t) { this.t = t; }
        public int Count => t.NumColumns;
        public Column this[int index] => index >= 0 && index < t.NumColumns ? new Column(t, index) : throw new Runtime.Exception(ErrorStatus.InvalidInput, "column " + index);
        public IEnumerator<Column> GetEnumerator() => Enumerable.Range(0, t.NumColumns).Select(i => new Column(t, i)).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class CellCollection
    {
        readonly Table t;
        internal CellCollection(Table t) { this.t = t; }
        public Cell this[int row, int column] { get { t.CellData(row, column, false); return new Cell(t, row, column); } }
    }
}
