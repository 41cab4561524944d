/*
 * Loads one language's strings from a Resources text asset into a table and looks them up by id.
 * LoadLanguage fills textTable, which both GetText overloads read, so it has to run before any
 * lookup. nextLanguage only moves lang through the four-entry list and loads nothing itself.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class TextManager
{
	private Hashtable textTable;
	public string filename;
	public string lang;
	private string[] tabLang;

	public TextManager()
	{
		lang = "English";
		this.tabLang = new string[] { "English", "French", "Spanish", "Portuguese"};
		Debug.Log("lang:"+this.tabLang[0]);
	}
	
	public virtual bool LoadLanguage(string language)
	{
		for (int i = 0; i < this.tabLang.Length; i++)
		{
			string langue = this.tabLang[i];
			// lang changes only when language is in tabLang, yet the asset is loaded from
			// Languages/ plus language either way.
			if (langue == language)
			{
				this.lang = language;
				break;
			}
		}
		TextAsset textFile = (TextAsset)(Resources.Load("Languages/" + language, typeof(TextAsset)));
		if (this.textTable == null)
		{
			this.textTable = new Hashtable();
		}
		this.textTable.Clear();
		string[] lines = textFile.text.Split('\n');
		if (lines == null)
		{
			Debug.Log(" file not found.");
		}
		for (int index = 0; index < lines.Length; index++)
		{
			// Each line is id|text. A line with no '|' is skipped, text after a second '|' is
			// dropped, and '##' becomes a newline, so "WIN|You##won" stores "You\nwon".
			string[] line = lines[index].Split(new char[]
			{
				'|'
			});
			if (line.Length < 2)
			{
				continue;
			}
			string id = line[0];
			string text = line[1].Replace("##", "\n");
			// Hashtable.Add throws if the same id appears twice in the file.
			this.textTable.Add(id, text);
		}
		return true;
	}
	
	/// <summary>
	/// With sens true it steps forward and with false backward, wrapping at both ends: Portuguese
	/// forward gives English, and English back gives Portuguese. A lang not in the list is left
	/// unchanged.
	/// </summary>
	public virtual void nextLanguage(bool sens)
	{
		for (int i = 0; i < this.tabLang.Length; i++)
		{
			string langue = this.tabLang[i];
			Debug.Log(langue + " " + this.lang);
			if (langue == this.lang)
			{
				if (sens)
				{
					if (i < this.tabLang.Length - 1)
					{
						this.lang = this.tabLang[i + 1];
					}
					else
					{
						this.lang = this.tabLang[0];
					}
				}
				else if (i > 0)
				{
					this.lang = this.tabLang[i - 1];
				}
				else
				{
					this.lang = this.tabLang[this.tabLang.Length - 1];
				}
				break;
			}
		}
	}
	
	public virtual string GetText(string key)
	{
		// Returns null for an unknown key.
		return (string)this.textTable[key];
	}
	
	public virtual string GetText(string key, string param)
	{
		string val = (string)this.textTable[key];
		// Every '%' is replaced, e.g. "Score %" with "12" gives "Score 12"; an unknown key gives null.
		return val?.Replace("%", param);
	}
}
