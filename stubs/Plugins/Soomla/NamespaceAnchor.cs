// Stands in for the Soomla store (billing) plug-in (imported by RankingChallengDetailPanel; nothing is bought through it): the client only imports the namespace Soomla.Store (no type of it is used), and a namespace needs one type.
namespace Soomla.Store
{
	internal static class NamespaceAnchor
	{
	}
}
