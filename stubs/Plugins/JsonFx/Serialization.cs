// Stands in for the namespaces JsonFx.Serialization and JsonFx.Serialization.Resolvers, which JsonEmojiTable
// imports without using any of their types: a namespace needs one type to be imported.
namespace JsonFx.Serialization
{
	public sealed class DataReaderSettings
	{
	}
}

namespace JsonFx.Serialization.Resolvers
{
	public sealed class ConventionResolverStrategy
	{
	}
}
