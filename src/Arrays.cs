namespace antlife
{
	// One value per ant; ant 1 is index 0.
	public class AntIntArray
	{
		public int[] NullBasedArray = new int[10];
	}
	
	public class AntLinkArray
	{
		public int[] NullBasedArray = new int[10];
	}
	
	// The 500 x 500 field, a column per x.
	public class MapArray
	{
		public CellColumn[] NullBasedArray = CellColumn.Columns(500);
	}
	
	// The 100 x 100 memory panel, shaped as the field.
	public class MemoryArray
	{
		public CellColumn[] NullBasedArray = CellColumn.Columns(100);
	}
	
	public class CellColumn
	{
		public Cell[] NullBasedArray;
		
		// A square of size x size cells.
		public static CellColumn[] Columns(int size)
		{
			var columns = new CellColumn[size];
			for (var x = 0; x < size; x++)
			{
				columns[x] = new CellColumn { NullBasedArray = new Cell[size] };
				for (var y = 0; y < size; y++)
					columns[x].NullBasedArray[y] = new Cell();
			}
			return columns;
		}
	}
	
	// Index 1 is the state wanted this frame, index 0 the one last drawn.
	public class Cell
	{
		public int[] NullBasedArray = new int[2];
	}
}
