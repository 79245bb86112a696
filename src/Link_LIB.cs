/*
 * Holds static data shared by the Link scripts with no instance needed: a flag that picks the
 * opening screen, and one integer array per level, gathered into puzzleLIB. Each array is written
 * as pairs of values. The allowed value range grows with the level: 0 to 8, then 0 to 15, then 0
 * to 24, then 0 to 35. The layout comments show how the 16- and 25-value index sets are arranged.
 */
using UnityEngine;


public  class Link_LIB {

	/// <summary>
	/// Being static, this keeps its value across scene reloads. clickQuit sets it true and
	/// clickNextLevel sets it false before reloading, and Link_GameControl.Start reads it to decide
	/// whether the pregame panel appears or play starts at once.
	/// </summary>
	public static bool showPregame = true;


	/// <summary>
	/// p0 through p7 use only values from 0 to 8, with no layout drawn for them.
	/// </summary>
	public static int[] p0 =  new int[]{0,2, 3,5, 6,8 } ;
	public static int[] p1 =  new int[]{0,6, 1,7, 2,8 } ;
	public static int[] p2 =  new int[]{0,8, 2,5, 3,6 } ;
	public static int[] p3 =  new int[]{2,4, 0,6, 5,7 } ;
	public static int[] p4 =  new int[]{6,8, 2,3, 0,1 } ;
	/// <summary>
	/// p5 is the only array among p0 to p7 with four pairs. The others hold three pairs, or two in
	/// p6 and p7.
	/// </summary>
	public static int[] p5 =  new int[]{2,5, 0,3, 1,4, 6,8} ;
	/// <summary>
	/// p6 and p7 hold two pairs each, the fewest of any array in this class.
	/// </summary>
	public static int[] p6 =  new int[]{1,4, 0,2} ;
	public static int[] p7 =  new int[]{4,7, 6,8} ;


	/*
	 * 0 1  2  3
	 * 4 5  6  7
	 * 
	 * 8 9  10 11
	 * 12 13 14 15
	 */

	public static int[] p8 =  new int[]{0,8, 1,6, 2,11, 9,12, 10,15 } ;
	/// <summary>
	/// From p8 through p27, values stay within 0 to 15, matching the four-by-four layout drawn
	/// above.
	/// </summary>
	public static int[] p9 =  new int[]{10,12, 5,14, 1,3, 0,8 } ;
	public static int[] p10 =  new int[]{6,8, 9,12, 0,15, 10,14 } ;
	public static int[] p11 =  new int[]{1,4, 5,12, 7,15, 10,13, 3,6} ;
	public static int[] p12 =  new int[]{1,3, 0,12, 2,10} ;
	public static int[] p13 =  new int[]{2,9, 1,10, 0,12} ;
	public static int[] p14 =  new int[]{0,5, 2,12, 4,9, 3,15} ;
	public static int[] p15 =  new int[]{6,15, 3,9, 0,2} ;
	public static int[] p16 =  new int[]{3,9, 13,15, 2,5, 1,12} ;
	public static int[] p17 =  new int[]{9,12, 13,15, 5,11, 4,7} ;
	public static int[] p18 =  new int[]{10,12, 4,7, 11,13, 0,3} ;
	public static int[] p19 =  new int[]{1,7, 10,12, 0,6, 11,13} ;
	public static int[] p20 =  new int[]{5,10, 2,9, 3,15, 12,14} ;
	public static int[] p21 =  new int[]{6,12, 11,13, 0,5, 1,7} ;


	/// <summary>
	/// p22 holds three pairs, all within the 0 to 15 range.
	/// </summary>
	public static int[] p22 =  new int[]{5,14, 10,13, 3,12 } ;


	public static int[] p23 =  new int[]{1,9, 5,10, 0,12} ;
	public static int[] p24 =  new int[]{2,4, 6,9, 0,5} ;
	public static int[] p25 =  new int[]{5,13, 0,6, 10,15, 3,11, 4,12} ;
	public static int[] p26 =  new int[]{3,9, 5,11, 0,2} ;
	public static int[] p27 =  new int[]{0,15, 4,12, 7,10, 3,6} ;












	/*
	 *00 01 02 03 04 
	 *05 06 07 08 09
	 *
	 *10 11 12 13 14
	 *15 16 17 18 19
	 *
	 *20 21 22 23 24
	 * 
	 */

	public static int[] p28 =  new int[]{16,22, 7,13, 18,24, 3,5, 6,17, 4,19, 10,20} ;
	/// <summary>
	/// From p28 through p47, values stay within 0 to 24, matching the five-by-five layout drawn
	/// above.
	/// </summary>
	public static int[] p29 =  new int[]{5,8, 3,7, 19,23, 12,16, 4,14, 0,6 } ;
	public static int[] p30 =  new int[]{14,24, 5,7, 3,9, 10,18, 20,23, 6,8 } ;
	public static int[] p31 =  new int[]{4,13, 11,22, 9,19, 20,24, 0,2} ;
	public static int[] p32 =  new int[]{12,21, 6,8, 16,20, 13,17 } ;
	public static int[] p33 =  new int[]{2,10, 3,18, 6,21, 11,20, 19,23, 4,14 } ;
	public static int[] p34 =  new int[]{1,7, 16,20, 17,24, 3,14, 21,23, 0,10, 6,8 } ;
	public static int[] p35 =  new int[]{15,24, 2,14, 12,19, 6,13, 10,16, 1,5 } ;
	public static int[] p36 =  new int[]{11,20, 12,18, 0,6, 1,8, 3,9, 13,24, 16,23} ;
	public static int[] p37 =  new int[]{0,20, 10,12, 1,14, 19,21 } ;
	public static int[] p38 =  new int[]{1,10, 19,21, 3,11, 12,20, 4,8, 14,18} ;
	public static int[] p39 =  new int[]{17,20, 13,24, 2,4, 6,14, 1,5, 10,12, 21,23 } ;




	/// <summary>
	/// p40 holds six pairs, all within the 0 to 24 range.
	/// </summary>
	public static int[] p40 =  new int[]{14,24, 16,18, 6,20, 8,17, 7,9, 1,5 } ;


	public static int[] p41 =  new int[]{2,16, 14,18, 6,8, 15,19, 12,17, 3,9 } ;
	public static int[] p42 =  new int[]{6,13, 15,24, 5,18, 16,20 } ;
	public static int[] p43 =  new int[]{11,20, 0,10, 4,13, 14,21, 7,18, 3,6} ;

	public static int[] p44 =  new int[]{0,12, 1,3, 11,15, 4,22, 8,20} ;
	public static int[] p45 =  new int[]{10,12, 1,5, 19,23, 8,16, 4,14, 3,6, 15,22} ;
	public static int[] p46 =  new int[]{1,14, 12,24, 0,16, 11,13, 20,23} ;
	public static int[] p47 =  new int[]{8,23, 1,15, 13,20, 6,16, 4,12} ;





	/// <summary>
	/// From p48 through p60, values reach up to 35, beyond either layout drawn in this class.
	/// </summary>
	public static int[] p48 =  new int[]{15,19, 28,35, 6,14, 30,33, 0,17, 25,27, 3,5, 12,24, 16,29} ;
	public static int[] p49 =  new int[]{1,15, 20,34, 5,23, 14,30, 0,9, 28,35, 22,26} ;
	public static int[] p50 =  new int[]{2,9, 12,20, 7,14, 24,32, 3,35, 21,34, 10,15, 1,6, 25,33} ;

	public static int[] p51 =  new int[]{14,32, 16,28, 17,34, 13,25, 9,11, 0,5, 26,33, 15,20} ;
	public static int[] p52 =  new int[]{6,16, 2,17, 18,25, 28,33, 3,5, 24,31, 23,32, 0,7, 29,34} ;
	public static int[] p53 =  new int[]{15,17, 10,20, 6,14, 12,24, 7,25, 23,33, 28,30} ;
	public static int[] p54 =  new int[]{5,16, 8,24, 28,30, 14,18, 1,3, 11,22, 0,7, 29,33} ;
	public static int[] p55 =  new int[]{0,7, 22,33, 5,9, 25,32, 11,16, 26,28, 6,21, 18,30, 3,15} ;
	public static int[] p56 =  new int[]{4,35, 2,34, 3,25, 5,23, 8,13, 21,26} ;
	public static int[] p57 =  new int[]{25,35, 3,12, 5,16, 7,27, 11,29, 13,30, 9,28} ;
	public static int[] p58 =  new int[]{23,32, 13,22, 6,25, 33,35, 15,17, 2,10, 24,31, 4,11, 0,8} ;
	public static int[] p59 =  new int[]{18,21, 24,31, 3,10, 2,12, 29,32, 4,23, 20,28, 1,6} ;
	public static int[] p60 =  new int[]{8,28, 7,30, 3,11, 17,21, 0,2, 13,34, 23,35, 10,15} ;




	/// <summary>
	/// The order here sets the level order: entry n is level n. There are 61 entries, p0 to p60, so
	/// valid levels run from 0 to 60. Link_GameControl clamps to Length - 1 before calling SetUp,
	/// and Link_Pregame treats a level equal to Length as every level completed.
	/// </summary>
	public static int[][] puzzleLIB = new int[][]{
	p0,p1,p2,p3,
	p4,p5,p6,p7,
	p8,p9,p10,p11,
	p12,p13,p14,p15,
	p16,p17,p18,p19,
	p20,p21,p22,p23,
	p24,p25,p26,p27,
	p28,p29,p30,p31,
	p32,p33,p34,p35,
	p36,p37,p38,p39,
	p40,p41,p42,p43,
	p44,p45,p46,p47,
	p48,p49,p50,p51,
	p52,p53,p54,p55,
	p56,p57,p58,p59,
	p60
	};



}
