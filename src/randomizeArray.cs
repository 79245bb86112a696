using UnityEngine;
using System.Collections;
public class randomizeArray : MonoBehaviour {
	public int[] creatAnSimpleIntArray(int theLength){
		int[] returnValue = new int[theLength];
		for (int i = 0; i < theLength; i++) {
			returnValue [i] = i;
		}
		return returnValue;
	}
	/// <summary>
	/// Shuffles oriArray in place and returns that same array, so the caller's array is changed
	/// too.
	/// </summary>
	public int[] shuffleInt(int[] oriArray){
		int[] returnValue=oriArray;
		for(int i=returnValue.Length-1;i>0;i--){
			int rnd=Random.Range(0,i+1);
			int tempInt=returnValue[i];
			returnValue[i]=returnValue[rnd];
			returnValue[rnd]=tempInt;
		}
		return returnValue;
	}

	public string[] shuffleStringArray(string[] oriArray){
		string[] returnValue=oriArray;
		for(int i=returnValue.Length-1;i>0;i--){
			int rnd=Random.Range(0,i+1);
			string tempInt=returnValue[i];
			returnValue[i]=returnValue[rnd];
			returnValue[rnd]=tempInt;
		}
		return returnValue;
	}

	public ArrayList creatSimpleArrayListInt(int max){
		ArrayList returnValue=new ArrayList ();
		for(int i=0;i<max;i++){
			returnValue.Add(i);
		}
		return returnValue;
	}
	/// <summary>
	/// Every element must be a boxed int, or the cast throws InvalidCastException.
	/// </summary>
	public ArrayList shuffleArrayList(ArrayList theArr){
		ArrayList returnValue=theArr;
		for(int i=returnValue.Count-1;i>0;i--){
			int rnd=Random.Range(0,i+1);
			int tempInt=(int)returnValue[i];
			returnValue[i]=returnValue[rnd];
			returnValue[rnd]=tempInt;
		}
		return returnValue;
	}
}
