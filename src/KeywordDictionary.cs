/*
 * Rewrites a string by replacing the first registered keyword it contains with that keyword's
 * value. The list keeps registration order for the search, and the dictionary maps each keyword to
 * its value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ULPipe3
{
	//=========================================================================
	// public class: KeywordDictionary
	// remarks:		検索文字列をKeywordDictionaryの内容に基づく変換文字列に変える 
	//=========================================================================
	public class KeywordDictionary
	{
		private List<string> _list_keyword;
		private Dictionary<string,string> _dictionary;

		//--------------------------------------------------------
		// constructor: 
		//--------------------------------------------------------
		public KeywordDictionary()
		{
			_list_keyword = new List<string>();
			_dictionary = new Dictionary<string,string>();
		}

		//--------------------------------------------------------
		// public function: 
		// remarks:		Keyword Dictionaryへの登録
		//--------------------------------------------------------
		public void Register(string keyword, string keyvalue)
		{
			_list_keyword.Add(keyword);
			// Dictionary.Add throws ArgumentException for a keyword that is already registered.
			_dictionary.Add(keyword, keyvalue);
		}

		//--------------------------------------------------------
		// public function: 
		// remarks:		指定文字列にReplaceしてReturn
		//--------------------------------------------------------
		public string ConvertRegisteredWord(string candidate)
		{
			string cvted = candidate;
			// Only the first matching keyword in registration order is used, and every occurrence
			// of it is replaced. With "abc"->"X" then "b"->"Y", "abcb" becomes "Xb". With no
			// match, the input is returned unchanged.
			foreach(string kwd in _list_keyword) { 
				if (candidate.Contains(kwd)) {
					cvted = candidate.Replace(kwd, _dictionary[kwd]);
					break;
				}
			}
			return cvted;
		}
	}
}
