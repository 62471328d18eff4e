// Stand-in for Unity's UnityEngine.Profiling.Profiler: samples are ignored; memory figures come from the .NET runtime.
using System;

namespace UnityEngine.Profiling
{
	public sealed class Profiler
	{
		public static bool enabled { get; set; }
		public static bool supported { get { return false; } }
		public static string logFile { get; set; }
		public static bool enableBinaryLog { get; set; }
		public static void BeginSample(string name) { }
		public static void BeginSample(string name, Object targetObject) { }
		public static void EndSample() { }
		public static long GetTotalAllocatedMemoryLong() { return GC.GetTotalMemory(false); }
		public static long GetTotalReservedMemoryLong() { return GC.GetTotalMemory(false); }
		public static long GetTotalUnusedReservedMemoryLong() { return 0; }
		public static long GetMonoHeapSizeLong() { return GC.GetTotalMemory(false); }
		public static long GetMonoUsedSizeLong() { return GC.GetTotalMemory(false); }
		public static long GetRuntimeMemorySizeLong(Object o) { return 0; }
		[Obsolete] public static uint GetTotalAllocatedMemory() { return (uint)Math.Min(uint.MaxValue, GC.GetTotalMemory(false)); }
		[Obsolete] public static uint GetMonoUsedSize() { return (uint)Math.Min(uint.MaxValue, GC.GetTotalMemory(false)); }
	}
}
