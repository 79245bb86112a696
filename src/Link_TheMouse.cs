using UnityEngine;
using System.Collections;

/// <summary>
/// Touch-driven linker: a trigger collider follows the finger and links neighbouring cells from one
/// icon to its matching pair.
/// </summary>
public class Link_TheMouse : MonoBehaviour {
	public GameObject[] theBlocks;
	//custom by game
	private bool[] imLinked;
	public int[] blockType;
	public Link_GameControl gControl;
	public AudioClip[] sounds;
	public AudioSource[] sPlayer;
	#region custom for each game
	private Vector2 pos;
	public GameObject holdEffect;
	public GameObject linkEff;
	//varible
	private int currentType;
	private int lastObject;//wild card for check error
	private int gridnum;
	public bool imActive;
	public bool mouseDowned=false;
	private GameObject startIdol;
	public Sprite[] theColors;
	private ArrayList linkingObject;
	#endregion


	public void PuzzleInfo(GameObject[] gb,int[] bt,int numofrow) {
		theBlocks=gb;//the block in current grid
		blockType=bt;
		imLinked=new bool[gb.Length];
		//by game custom
		gridnum=numofrow;
		linkingObject=new ArrayList();
		startIdol=null;
		//sound
		sPlayer=new AudioSource[sounds.Length];
		for (int j=0; j<sounds.Length; j++) {
			sPlayer[j]=gameObject.AddComponent<AudioSource>();
			sPlayer[j].clip=sounds[j];
			sPlayer[j].playOnAwake=false;
		}
	}



	#region EventHandle
	void Update() {
		if (imActive) {
			//mouse control
			if (Input.touchCount>0) {
				// The collider follows the first touch every frame so OnTriggerEnter2D sees each
				// cell it passes.
				noteMouseDown(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position));

				if (Input.GetTouch(0).phase==TouchPhase.Ended) {
					noteMouseUp();
				}
			}else{
				// With no touch the collider is turned off so stray overlaps cannot start a link.
				this.GetComponent<Collider2D>().enabled=false;
			}
		}
	}

	void noteMouseDown(Vector2 mpp) {
		this.GetComponent<Collider2D>().enabled=true;
		pos=mpp;
		this.transform.position=new Vector2(pos.x,pos.y);
	}

	/// <summary>
	/// Releasing before reaching the pair undoes every cell of the current path and resets it to
	/// the last color, faded.
	/// </summary>
	void noteMouseUp() {
		this.GetComponent<Collider2D>().enabled=false;
		//customByGameHere
		startIdol=null;
		holdEffect.SetActive(false);
		if (linkingObject.Count>0) {
			//bo sac mau cac obj
			for (int i=0; i<linkingObject.Count; i++) {
				int objOrder=(int)linkingObject[i];
				theBlocks[objOrder].GetComponent<SpriteRenderer>().sprite=theColors[theColors.Length-1];
				theBlocks[objOrder].GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.12f);
				imLinked[objOrder]=false;
			}
			linkingObject.Clear();//remove cac obj ra
		}


	}
	#endregion


	
	
	//////////////////for each game custom
	void OnTriggerEnter2D(Collider2D other) {
		if (startIdol!=null) {
			//start link icon
			int order=orderInGrid(other.gameObject);
			if (!imLinked[order]) {
				//can link
				bool connectOK=legalConnect(order);
				if (connectOK) {
					// Cells of 90 or more count as empty path cells; a pair icon of another type
					// is refused.
					if (blockType[order]>=90) {
						//effect word here
						sPlayer[0].Play();
						aNewBlockToLink(order);
					}
					// Reaching the matching icon locks the path: cells stay linked and fully
					// opaque, and the list is cleared before noteMouseUp so they are not undone.
					if (blockType[order]==currentType) {
						//effFX here
						sPlayer[1].Play();
						aNewBlockToLink(order);
						//recolor here
						for (int j=0; j<linkingObject.Count; j++) {
							int objOrder=(int)linkingObject[j];
							theBlocks[objOrder].GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
							Vector3 effPos=theBlocks[objOrder].transform.position;
							effPos.z=-5f;//  xmm  vi bug overlay
							//spawn a star
							GameObject starOb=CFX_SpawnSystem.GetNextObject(linkEff,false);
							starOb.transform.position=effPos;
							starOb.SetActive(true);
						}
						linkingObject.Clear();
						noteMouseUp();
						//spawn xong xoa
						checkWin();
					}
				}
			}
		}else{
			int order=orderInGrid(other.gameObject);
			//start link
			if (blockType[order]<100 && !imLinked[order]) {
				//bat dau
				startIdol=theBlocks[order];
				currentType=blockType[order];
				holdEffect.SetActive(true);
				aNewBlockToLink(order);
			}
		}
	}

	/// <summary>
	/// Win only when every cell, empty ones included, is part of some path.
	/// </summary>
	void checkWin() {
		bool noMoreToLink=true;
		for (int i=0; i<theBlocks.Length; i++) {
			if (!imLinked[i]) {
				//chua link chua link xong
				noMoreToLink=false;
				break;
			}
		}
		if (noMoreToLink) {
			//win!!!
			gControl.youWin();
		}
	}

	void aNewBlockToLink(int thatOrder) {
		theBlocks[thatOrder].GetComponent<SpriteRenderer>().sprite=theColors[currentType];
		theBlocks[thatOrder].GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
		linkingObject.Add(thatOrder);
		imLinked[thatOrder]=true;
		lastObject=thatOrder;//update
	}


	/// <summary>
	/// Returns 0 when the object is not in the grid, the same as the first cell.
	/// </summary>
	int orderInGrid(GameObject thatObj) {
		int returnV=0;
		for (int i=0; i<theBlocks.Length; i++) {
			if (thatObj==theBlocks[i]) {
				returnV=i;
				break;
			}
		}
		return returnV;
	}
	
	/// <summary>
	/// Returns true when the cell is a direct neighbour of the last linked cell: one row up or down,
	/// or one column left or right in the same row.
	/// </summary>
	bool legalConnect(int currentOrder) {
		bool connectOK=false;
		int distanceBetween=currentOrder-lastObject;
		if (((distanceBetween==1 || distanceBetween==(-1)) && currentOrder/gridnum==lastObject/gridnum) || distanceBetween==gridnum || distanceBetween==(0-gridnum)) {
			connectOK=true;
		}
		return connectOK;
	}


	public void resetGame() {
		for (int i=0; i<theBlocks.Length; i++) {
			theBlocks[i].GetComponent<SpriteRenderer>().sprite=theColors[theColors.Length-1];
			imLinked[i]=false;
			theBlocks[i].GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.12f);
		}
		linkingObject.Clear();
	}


}
