// Stands in for the namespaces JsonFx.Serialization and JsonFx.Serialization.Resolvers, which JsonEmojiTable imports
// without using any of their types: a namespace needs one type.
namespace JsonFx.Serialization
{
	internal static class NamespaceAnchor
	{
	}
}

namespace JsonFx.Serialization.Resolvers
{
	internal static class NamespaceAnchor
	{
	}
}
