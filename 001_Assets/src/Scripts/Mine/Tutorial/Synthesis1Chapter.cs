/*
 * Declares a chapter class derived from BaseChapter that adds no members.
 */
using Cook2.Town;

namespace Cook2.Tutorial
{
	public class Synthesis1Chapter : BaseChapter
	{
	}
}
