/*
 * Describes one indexed file: its Lucene Document, directory and file details, size and dates, a
 * free Tag slot, and a float Score that ScoreStr formats for display.
 */
using System;
using Lucene.Net.Documents;

namespace SpeedSearch.FullText
{
	public class DocFile
	{

		public Document Document;

	
		
		
		public int IndexId {get;set;}
		public int IndexName {get;set;}
		public int DirId {get;set;}
		public string DirName { get; set; }
		public string FileName {get;set;}
		public string Extension { get; set; }
		public string FullName {get;set;}
		public int FileSize {get;set;}
		public DateTime DateCreated {get;set;}
		public DateTime DateModified {get;set;}
		public object Tag { get; set; }
		public float Score { get; set; }

	    /// <summary>
	    /// At least two digits before the point and two after, so 3.14159 gives "03.14".
	    /// </summary>
	    public string ScoreStr
	    {
	        get
	        {
	            return String.Format("{0:00.00}", Score);
	        }
	    }

   


}
}
