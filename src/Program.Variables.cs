namespace antlife
{
	public partial class Program
	{
		// Per-ant state, ant 1 at index 0: position, lifetime, the pending larva's spot and
		// hatch timer, the meeting count (antfun) and the partner followed (antfriend).
		public static AntIntArray antx;
		public static AntIntArray anty;
		public static AntIntArray anttime;
		public static AntIntArray larvax;
		public static AntIntArray larvay;
		public static AntIntArray larvatime;
		public static AntLinkArray antfun;
		public static AntLinkArray antfriend;
	}
}
