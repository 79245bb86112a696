/*
 * Holds the song data shared by the song puzzle: a static flag deciding whether the pregame panel
 * appears, and the song list. A song's index in the list is its level number, used for the answer,
 * the image file names and the level count.
 */
using UnityEngine;

public class PS_LIB {
	/// <summary>
	/// Static, so it keeps its value across Application.LoadLevel. PS_GameControl sets it false
	/// before reloading for the next level and true on quit, and completeBuild reads it to choose
	/// between the pregame panel and immediate play.
	/// </summary>
	public static bool showPregame=true;
	/// <summary>
	/// Each entry is "title - artist". PS_Build keeps only the text before the first '-', so
	/// hyphens in the artist part do not matter, but a hyphen in a title would shorten the answer.
	/// The title is uppercased, one trailing space is dropped and every other space is removed, so
	/// any digit or punctuation in a title becomes a tile to place, and doubled inner spaces
	/// vanish. The list length bounds progress: Start clamps the saved level to the last index, and
	/// the pregame bar uses it as the total. The numbered comments mark every fifth index.
	/// </summary>
	public static string[] fullSongName={
		"Growl - EXO",
		"I Wish - FT Island",
		"Dolls - Nine Muses",
		"Shirt - Super Junior",
		"Error - VIXX",
		//005
		"Erase - Hyorin ft. Joo Young",
		"Loser - Big Bang",
		"Crazy - 4Minute",
		"Cupid - KARA",
		"Heart - IU",
		//010
		"Scream - 2NE1",
		"30 Sexy - Rain",
		"La Song - Rain",
		"Cry Cry - T-ARA",
		"Shadow - BEAST",
		//015
		"Bad Man - B.A.P",
		"Poison - Secret",
		"Its War - MBLAQ",
		"I Do I Do - Secret",
		"Turtle - Davichi",
		//020
		"Memory - FT Island",
		"Who You - G-Dragon",
		"Ticket - Nine Muses",
		"Mirror - MBLAQ",
		"Pandora - KARA",
		//025
		"Catch Me - DBSK",
		"Mr Taxi - SNSD",
		"Top Girl - G.NA",
		"One Shot - B.A.P",
		"Warrior - B.A.P",
		//030
		"History - EXO",
		"Lucifer - SHINee",
		"Perfume - K.will",
		"Monster - Big Bang",
		"Rocking - TEEN TOP",
		//035
		"Thunder - FT Island",
		"On and On - Boy Friend",
		"Diamond - Soyou",
		"Growing - K.will",
		"Ice Cream - Hyuna",
		//040
		"Turn It Up - T.O.P",
		"Love Note - Ailee",
		"Rainy Day - Ailee",
		"Full Moon - Sunmi",
		"Luv Virus - Skarf",
		//045
		"Caffeine - Yo Seob",
		"Sherlock - SHINee",
		"Colorful - SHINee",
		"Volume Up - 4Minute",
		"Sunshine - Rainbow",
		//050
		"Lady Luck - After School",
		"Kill Bill - Brown Eyed Girls",
		"Cant Stop - CNBlue",
		"No Make Up - Gaeko",
		"Red Light - f(x)",
		//055
		"Like A Cat - AOA",
		"Rain Sound - B.A.P",
		"Ice Flower - Ailee",
		"Smoky Girl - MBLAQ",
		"Touch Love - BEAST",
		//060
		"First Love - T-ARA",
		"Like A Star - K will",
		"Dream Girl - SHINee",
		"Short Hair - Huh Gak",
		"Green Rain - SHINee",
		//065
		"Miss Right - TEEN TOP",
		"Man In Love - Infinite",
		"Miss Korea - Lee Hyo Ri",
		"Red Candle - Son Dam Bi",
		"Bar Bar Bar - Crayon Pop",
		//070
		"Snow White - Super Junior",
		"Sugar Free - T-Ara",
		"UP and DOWN - Exid",
		"Voodoo Doll - VIXX",
		"Back In Time - Lyn",
		//075
		"Reading You - 2AM",
		"Lost In Love - SNSD",
		"Winter Rose - DBSK",
		"Love Letter - KARA",
		"Winter Rain - MBLAQ",
		//080
		"Snow Flower - Gummy",
		"Coffee Shop - B.A.P",
		"Number Nine - T-Ara",
		"Give It To Me - SISTAR",
		"One Way Love - Hyorin",
		//085
		"Please Dont - K.will",
		"Is It Poppin - 4Minute",
		"Cappuccino - Kim Hyun Joong",
		"You re So Fly - BTOB",
		"Call Me Baby - EXO",
		//090
		"The Red Shoes - IU",
		"Run Devil Run - SNSD",
		"Shower Later - Gary",
		"Day And Night - Gummy",
		"Love Blossom - K.will",
		//095
		"I Like 2 Party - Jay Park",
		"Dont Touch Me - Ailee",
		"Snow Of April - Huh Gak",
		"Hello Bubble - Girls Day",
		"Love Me Right - EXO",
		//0100
		"See You Friday - IU",
		"Dancing Queen - SNSD",
		"Sleep Talking - NUEST",
		"Blind For Love - Ye Sung",
		"A Winter Story - The One",
		//0105
		"Why So Serious - SHINee",
		"Love Medicine - Joo Won",
		"Meaning Of You - IU",
		"War Of Hormone - Bangtan Boys",
		"Ice Cream Cake - Red Velvet",
		//0110
		"Bang Bang Bang - Big Bang",
		"Electric Shock - f(x)",
		"Falling In Love - 2NE1",
		"Fantastic Baby - Big Bang",
		"Tell Me Your Wish - SNSD",
		//0115
		"The Ghost Of Wind - ZE:A",
		"Beautiful Night - BEAST",
		"Eyes Nose Lips - Tae Yang",
		"I Think Im In Love - Juniel",
		"Shake That Brass - Amber ft. Taeyeon",
		//0120
		"Countryside life - T-Ara",
		"Female President - Girl s Day",
		"Keep Your Head Down - DBSK",
		"Second Confession - BTOB",
		"Singing Got Better - Ailee",
		//0125
		"Walking In The Rain - Verbal Jint",
		"Dont Cross Your Legs - Akdong Musician",
		"Men Are All Like That - Kim Jong Kook",
		"Sexy  Free and Single - Super Junior",
		"Time And Fallen Leaves - Akdong Musician",
		//0130
		"Cant Let You Go Even If I Die - 2AM",
		"Because Tears Steal Hearts - Ailee",
		"Comeback When You Hear This Song - 2PM"
	};
}
