// Stands in for vvvv, the host that loads the node: its plugin types, and a Main doing its part.
using System;
using System.Reflection;

namespace VVVV.PluginInterfaces.V1 { public interface IPluginEvaluate { void Evaluate(int SpreadMax); } }

namespace VVVV.Core.Logging { public interface ILogger { } }

namespace VVVV.PluginInterfaces.V2
{
	public class PluginInfoAttribute : Attribute { public string Name, Category, Help, Tags; }
	/// <summary>
	/// The constructor drops the pin name here and keeps no Name field, unlike vvvv's
	/// InputAttribute and OutputAttribute, which store it as the pin's name.
	/// </summary>
	public class InputAttribute : Attribute { public InputAttribute(string name) { } public double DefaultValue; public bool IsSingle; }
	public class OutputAttribute : Attribute { public OutputAttribute(string name) { } }
	public interface ISpread<T> { int SliceCount { get; set; } T this[int i] { get; set; } }

	//an index past the end wraps around
	public class Spread<T> : ISpread<T>
	{
		T[] FSlices;
		public Spread(string s) { FSlices = Array.ConvertAll(s.Split(' ', StringSplitOptions.RemoveEmptyEntries), x => (T)Convert.ChangeType(x, typeof(T))); }
		public int SliceCount { get => FSlices.Length; set => Array.Resize(ref FSlices, value); }
		public T this[int i] { get => FSlices[i % FSlices.Length]; set => FSlices[i % FSlices.Length] = value; }
		public override string ToString() => string.Join(" ", FSlices);
	}

	static class Host
	{
		static void Main(string[] args)
		{
			var node = new VVVV.Nodes.ValueSplitLinesNode();
			var pins = node.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
			int n = 0, min = 1, max = 0;
			foreach (var f in pins)
			{
				var input = f.GetCustomAttribute<InputAttribute>();
				dynamic s = Activator.CreateInstance(typeof(Spread<>).MakeGenericType(f.FieldType.GenericTypeArguments), input == null ? "" : n < args.Length ? args[n++] : input.DefaultValue + "");
				f.SetValue(node, s);
				if (input == null) continue;
				int c = s.SliceCount;
				min = Math.Min(min, c); max = Math.Max(max, c);
			}
			node.Evaluate(min == 0 ? 0 : max);
			foreach (var f in pins)
				if (f.IsDefined(typeof(OutputAttribute))) Console.WriteLine(f.GetValue(node));
		}
	}
}
