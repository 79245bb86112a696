/*
 * Builds index sequences and shuffles them in place with a Fisher–Yates swap loop.
 */
using UnityEngine;
using System.Collections;
public class randomizeArray : MonoBehaviour {
	/// <summary>
	/// For example, 3 gives [0,1,2].
	/// </summary>
	public int[] creatAnSimpleIntArray(int theLength){
		int[] returnValue = new int[theLength];
		for (int i = 0; i < theLength; i++) {
			returnValue [i] = i;
		}
		return returnValue;
	}
	public int[] shuffleInt(int[] oriArray){
		// Random.Range with int arguments excludes its upper bound, so i+1 lets the element stay
		// where it is. The same array object is returned.
		for(int i=oriArray.Length-1;i>0;i--){
			int rnd=Random.Range(0,i+1);
			int tempInt=oriArray[i];
			oriArray[i]=oriArray[rnd];
			oriArray[rnd]=tempInt;
		}
		return oriArray;
	}

	public string[] shuffleStringArray(string[] oriArray){
		for(int i=oriArray.Length-1;i>0;i--){
			int rnd=Random.Range(0,i+1);
			string tempString=oriArray[i];
			oriArray[i]=oriArray[rnd];
			oriArray[rnd]=tempString;
		}
		return oriArray;
	}

	public ArrayList creatSimpleArrayListInt(int max){
		ArrayList returnValue=new ArrayList ();
		for(int i=0;i<max;i++){
			returnValue.Add(i);
		}
		return returnValue;
	}
	public ArrayList shuffleArrayList(ArrayList theArr){
		for(int i=theArr.Count-1;i>0;i--){
			int rnd=Random.Range(0,i+1);
			// Each element is cast to int, so this list must hold only ints or the cast throws.
			int tempInt=(int)theArr[i];
			theArr[i]=theArr[rnd];
			theArr[rnd]=tempInt;
		}
		return theArr;
	}
}
