/*
 * Pairs a Lucene Document with the float score it received.
 */
using Lucene.Net.Documents;

namespace SpeedSearch.FullText
{
	public class DocInfo
	{
		public Document Document;
		public float Score;
	}
}
