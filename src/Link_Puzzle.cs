/*
 * Builds a link puzzle level. It chooses a grid size by level, spawns two sprite blocks for each
 * pair listed in Link_LIB.puzzleLIB and records each cell's pair number. It then passes the cells,
 * their types and the row count to mControl.PuzzleInfo.
 */
using UnityEngine;

public class Link_Puzzle : MonoBehaviour {
	public Link_Grid[] gridIUse;
	private GameObject[] oriGrid;
	public Sprite[] imgToUse;
	public GameObject idolPrefab;
	public Link_GameControl gControl;
	public Link_TheMouse mControl;

	private float[] scale=new float[]{1,0.8f,0.7f,0.6f};

	public void SetUp (int lvl) {
		//GridSize
		int gridIndex=0;
		// Levels 0-7 use grid 0, levels 8-27 grid 1, levels 28-47 grid 2, and level 48 and up grid
		// 3, each with a smaller block scale.
		if (lvl>=8) {
			gridIndex=1;
		} 
		if (lvl>=28) {
			gridIndex=2;
		}
		if (lvl>=48) {
			gridIndex=3;
		}
		#region CreateBlock
		oriGrid=gridIUse [gridIndex].myBlocks;
		gControl.theGrid=gridIUse[gridIndex].gameObject;
		Vector2 blockScale=new Vector2(scale[gridIndex],scale[gridIndex]);
		//get all property
		int[] blockType=new int[oriGrid.Length];
		for (int i=0; i<oriGrid.Length; i++) {
			// 100 marks an empty cell; pair j later stores type j.
			blockType[i]=100;
		}
		int[] aPuzzle=Link_LIB.puzzleLIB[lvl];
		// Entries 2j and 2j+1 are the two cell indexes of pair j, both drawn with imgToUse[j].
		for (int j = 0; j < aPuzzle.Length/2; j++) {
			//creatBlock
			int order1=aPuzzle[j*2];
			blockType[order1]=j;
			Vector3 pos1=oriGrid[order1].transform.position;
			pos1.z=-1;
			GameObject b1=Instantiate(idolPrefab,pos1,idolPrefab.transform.rotation);
			b1.transform.parent=this.transform;
			b1.transform.localScale=blockScale;
			b1.GetComponent<SpriteRenderer>().sprite=imgToUse[j];

			int order2=aPuzzle[j*2+1];
			blockType[order2]=j;
			Vector3 pos2=oriGrid[order2].transform.position;
			pos2.z=-1;
			GameObject b2=Instantiate(idolPrefab,pos2,idolPrefab.transform.rotation);
			b2.transform.parent=this.transform;
			b2.transform.localScale=blockScale;
			b2.GetComponent<SpriteRenderer>().sprite=imgToUse[j];
		
		}
		#endregion
		//finishSetting
		int rowOfOri=(int)Mathf.Sqrt(oriGrid.Length);
		// The grid is taken as square: 25 cells give 5 rows.
		mControl.PuzzleInfo(oriGrid,blockType,rowOfOri);
	}
 
}
