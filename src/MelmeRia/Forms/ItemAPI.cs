/*
 * Holds three strings, all set together by the constructor.
 */
namespace MelmeRia.Forms
{
	internal class ItemAPI
	{
		public ItemAPI(string i1, string i2, string i3)
		{
			this.Item1 = i1;
			this.Item2 = i2;
			this.Item3 = i3;
		}

		public string Item1 { get; set; }

		public string Item2 { get; set; }

		public string Item3 { get; set; }
	}
}
