using System;

namespace WebControl.Inner
{
	/// <summary>
	/// Objekt reprezentuje prilohu k ziadosti
	/// </summary>
	public class PrilohaObject
	{
		/// <summary>
		/// Stays 0 until a value is assigned from the database.
		/// </summary>
		private int id;
		private int zadostId;
		/// <summary>
		/// Unset, this stays DateTime.MinValue. No setter here validates, so a null file name or a
		/// negative size is stored as given.
		/// </summary>
		private DateTime datum;
		private string fileName;
		private double size;
		/// <summary>
		/// Id ktore je auto generovane v databaze
		/// </summary>
		public int Id
		{
			get { return id; }
			set { id = value; }
		}
		/// <summary>
		/// Id zadosti, pri ktorej sa data priloha pouziva
		/// </summary>
		public int ZadostId
		{
			get { return zadostId; }
			set { zadostId = value; }
		}
		/// <summary>
		/// Datum pripojenia prilohy
		/// </summary>
		public DateTime Datum
		{
			get { return datum; }
			set { datum = value; }
		}
		/// <summary>
		/// Nazov ulozeneho suboru
		/// </summary>
		public string FileName
		{
			get { return fileName; }
			set { fileName = value; }
		}
		/// <summary>
		/// Velkost prilohy v byte
		/// </summary>
		public double Size
		{
			get { return size; }
			set { size = value; }
		}
	}
}
