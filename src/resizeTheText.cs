using System;
using UnityEngine;

public class resizeTheText : MonoBehaviour {
	public string ResolveTextSize(string input, int lineLength) {

		// Split string by char " "     
		string[] words = input.Split(" "[0]);
		
		// Prepare result
		string result = "";
		
		// Temp line string
		string line = "";
		
		// for each all words     
		foreach(string s in words) { 
			// if adding the new word to the current line would be too long
			// wrap that line
			string temp = line + " " + s;
			if (temp.Length > lineLength){
				// add the current line to the result
				result += line + "\n";
				// this is now the new line
				line = s;
			}
			else
			{
				// add the word to the current line
				line = temp;
			}
		}
		// add the final line
		result += line;
		
		// remove the beginning spaces
		return result.Substring(1, result.Length-1);
	}

}
