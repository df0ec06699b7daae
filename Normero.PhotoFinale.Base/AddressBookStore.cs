/*
 * Keeps a sorted in-memory list of name and e-mail entries that is loaded from a text file and
 * written back to it. The constructor parses the file. Add, Set, Find, Exists and Remove edit or
 * search the list by position or by an exact name and e-mail match. Save rewrites the whole file
 * through a temporary file.
 */
using System;
using System.IO;
using System.Collections;

using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Base
{
	public class AddressBookStore
	{
		string datafile;
		/// <summary>
		/// Holds Address values keyed by Address.Key, so the list is ordered by name followed by
		/// e-mail.
		/// </summary>
		SortedList addressList=new SortedList();

		public AddressBookStore(string datafile)
		{
			this.datafile=datafile;
			Parse();
		}

		public SortedList Items
		{
			get { return addressList; }
		}

		string TempDataFile
		{
			get { return datafile + ".Temp"; }
		}

		static char CommentChar
		{
			get { return '\''; }
		}

		public void Add(string name, string email)
		{
			Address add=new Address(name, email);
			// SortedList.Add throws ArgumentException when an entry with the same key is already
			// present.
			addressList.Add(add.Key, add);
		}

		/// <summary>
		/// index is a position in sorted order, and the replacement is re-inserted by its own key,
		/// so it may end up at a different position.
		/// </summary>
		public void Set(int index, string name, string email)
		{
			addressList.RemoveAt(index);
			Add(name, email);
		}

		/// <summary>
		/// Returns the sorted position of the first exact match, or -1 when nothing matches.
		/// </summary>
		public int Find(string name, string email)
		{
			try
			{
				for (int i=0;i<addressList.Count;i++)
				{
					Address add=(Address)addressList.GetByIndex(i);
					if (add.Name==name && add.EMail==email)
					{
						return i;
					}
				}
			}
			catch (Exception exc)
			{
				Log.Exception(exc);
			}

			return -1;
		}

		public bool Exists(string name, string email)
		{
			int index = Find(name, email);
			if (index>=0)
				return true;
			return false;
		}

		public void Remove(string name, string email)
		{
			try
			{
				for (int i=0;i<addressList.Count;i++)
				{
					Address add=(Address)addressList.GetByIndex(i);
					if (add.Name==name && add.EMail==email)
					{
						addressList.RemoveAt(i);
					}
				}
			}
			catch (Exception exc)
			{
				Log.Exception(exc);
			}
		}

		/// <summary>
		/// A Name line starts a record and the following E-Mail line completes it. An E-Mail line
		/// with no pending Name is ignored, and indexer assignment lets a repeated key overwrite
		/// the earlier entry instead of throwing.
		/// </summary>
		void Parse()
		{
			TextReader r=null;

			try
			{
				if (!File.Exists(datafile)) return;
				string line;
				int commiIndex;
				string leftSide, rightSide;
				Address newAddress = null;
				
				addressList = new SortedList();

				r = File.OpenText(datafile);

				while ((line=r.ReadLine())!=null)
				{
					if (line.Length>0 && line[0]!=CommentChar)
					{
						// Only the first colon splits the line, so "Name: A:B" gives the value
						// "A:B". The left side is not trimmed.
						if ((commiIndex = line.IndexOf(':',0)) != -1)
						{
							leftSide = line.Substring(0,commiIndex);
							rightSide = line.Substring(commiIndex+1).Trim();

							if (leftSide == "Name")
							{
								newAddress = new Address();
								newAddress.Name = rightSide;
							}
							else if (leftSide == "E-Mail" && newAddress!=null)
							{
								newAddress.EMail = rightSide;
								addressList[newAddress.Key] = newAddress; 
								newAddress = null;
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				Log.Exception(exc);
			}
			finally
			{
				if (r!=null)
					r.Close();
			}
		}

		public void Save()
		{
			TextWriter w=null;

			try 
			{
				// Writing to the temporary file first means the data file is replaced only after
				// every record is written and the writer is closed.
				w = new StreamWriter(TempDataFile, false);

				w.WriteLine("'--------------------------------------------------------------");
				w.WriteLine("' Photo Finale Address Book");
				w.WriteLine("' Copyright 2002 Normero, Ltd.");
				w.WriteLine("'");
				w.WriteLine("'  Each record contains 1 line for Name and 1 entry for E-Mail");
				w.WriteLine("'  An example record is:");
				w.WriteLine("'");
				w.WriteLine("'    Name: John Smith");
				w.WriteLine("'    E-Mail: john@normero.com");
				w.WriteLine("'--------------------------------------------------------------");
				w.WriteLine(w.NewLine);

				for (int i=0;i<addressList.Count;i++)
				{
					Address add=(Address)addressList.GetByIndex(i);
					w.WriteLine("Name: " + add.Name);
					w.WriteLine("E-Mail: " + add.EMail);
					w.WriteLine(w.NewLine);
				}

				w.Close();
				// Clearing w stops the finally block from closing the writer a second time.
				w=null;

				File.Delete(datafile);
				File.Move(TempDataFile, datafile);
			}
			catch (Exception exc)
			{
				Log.Exception(exc);
				// Failures are rethrown after logging, so callers learn that the save did not
				// complete.
				throw;
			}
			finally 
			{
				if (w!=null)
					w.Close();
			}
		}
	}

	public class Address
	{
		public string Name;
		public string EMail;

		public Address()
		{
		}

		public Address(string name, string email)
		{
			Name = name;
			EMail = email;
		}

		public string Key
		{
			// For example, "Ann" and "a@x" give the key "Anna@x".
			get { return Name + EMail; }
		}
	}
}
