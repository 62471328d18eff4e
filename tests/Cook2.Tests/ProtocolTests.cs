using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GameProtocol;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

namespace Cook2.Tests
{
	// The precompiled serializer (GameProtocolModel) against the message classes.
	public class ProtocolTests
	{
		static readonly GameProtocolModel s_model = new GameProtocolModel();

		static IEnumerable<Type> KeyedTypes()
		{
			return typeof(GameProtocolModel).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && s_model.IsDefined(t)).OrderBy(t => t.Name);
		}

		static IEnumerable<PropertyInfo> Members(Type t)
		{
			return t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetCustomAttribute<ProtoMemberAttribute>() != null);
		}

		// Every field set to a value that is not its default (distinct per field); sub-messages filled in turn.
		static object Fill(Type t, ref int seed, int depth)
		{
			object o = Activator.CreateInstance(t);
			foreach (PropertyInfo p in Members(t))
			{
				Type pt = p.PropertyType;
				if (pt.IsGenericType && pt.GetGenericTypeDefinition() == typeof(List<>))
				{
					IList list = (IList)p.GetValue(o);
					if (list == null) { list = (IList)Activator.CreateInstance(pt); p.SetValue(o, list); }
					for (int i = 0; i < 2; i++) list.Add(Value(pt.GetGenericArguments()[0], ref seed, depth));
				}
				else
				{
					p.SetValue(o, Value(pt, ref seed, depth));
				}
			}
			return o;
		}

		static object Value(Type t, ref int seed, int depth)
		{
			seed++;
			if (t == typeof(int)) return seed;
			if (t == typeof(long)) return 10000000000L + seed;
			if (t == typeof(uint)) return 3000000000u + (uint)seed;
			if (t == typeof(ulong)) return 10000000000000000000UL + (ulong)seed;
			if (t == typeof(bool)) return true;
			if (t == typeof(double)) return seed + 0.5;
			if (t == typeof(float)) return seed + 0.25f;
			if (t == typeof(string)) return "s" + seed;
			return depth < 3 ? Fill(t, ref seed, depth + 1) : Activator.CreateInstance(t);
		}

		static void AssertSame(object expected, object actual, string path)
		{
			Assert.True(actual != null, path + " is null");
			foreach (PropertyInfo p in Members(expected.GetType()))
			{
				object e = p.GetValue(expected), a = p.GetValue(actual);
				if (e is IList el)
				{
					IList al = (IList)a;
					Assert.True(al != null && al.Count == el.Count, path + "." + p.Name + " count");
					for (int i = 0; i < el.Count; i++) Same(el[i], al[i], path + "." + p.Name + "[" + i + "]");
				}
				else Same(e, a, path + "." + p.Name);
			}
		}

		static void Same(object e, object a, string path)
		{
			if (e == null || e is string || e.GetType().IsPrimitive) Assert.True(Equals(e, a), path + ": " + e + " != " + a);
			else AssertSame(e, a, path);
		}

		[Fact]
		public void EveryKeyedTypeRoundTripsThroughTheModel()
		{
			List<Type> types = KeyedTypes().ToList();
			Assert.Equal(422, types.Count);
			int seed = 0;
			foreach (Type t in types)
			{
				object sent = Fill(t, ref seed, 0);
				MemoryStream stream = new MemoryStream();
				s_model.SerializeWithLengthPrefix(stream, sent, t, PrefixStyle.Fixed32, 0);
				stream.Position = 0;
				object got = s_model.DeserializeWithLengthPrefix(stream, null, t, PrefixStyle.Fixed32, 0);
				AssertSame(sent, got, t.Name);
			}
		}

		[Fact]
		public void AttributeModelReadsWhatThePrecompiledModelWrites()
		{
			RuntimeTypeModel attributes = RuntimeTypeModel.Create();
			int seed = 0;
			foreach (Type t in KeyedTypes())
			{
				object sent = Fill(t, ref seed, 0);
				MemoryStream stream = new MemoryStream();
				s_model.Serialize(stream, sent);
				stream.Position = 0;
				AssertSame(sent, attributes.Deserialize(stream, null, t), t.Name);
			}
		}
	}
}
