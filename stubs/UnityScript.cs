// Stand-in for Unity's UnityScript runtime: the dynamic Array and the built-in parseInt.
namespace UnityScript.Lang
{
	public class Array
	{
		private readonly object[] items;

		public Array(params object[] items) => this.items = items;

		public int length => items.Length;

		public object this[int index]
		{
			get => items[index];
			set => items[index] = value;
		}
	}

	public static class UnityBuiltins
	{
		public static int parseInt(string value) => int.Parse(value);
	}
}
