/*
 * Holds static data shared across scenes.
 */
using UnityEngine;

public class DF_LIB{
	/// <summary>
	/// clickQuit sets this to true and clickNextLevel sets it to false, so the pregame screen
	/// appears after coming from home but is skipped when moving on to the next level.
	/// </summary>
	public static bool showPregame = true;
	/// <summary>
	/// The length of l1, which is 50, is the level count. Start clamps progress to 49, youWin and
	/// clickNextLevel use it as their limit, and DF_Pregame scales its progress bar by it.
	/// </summary>
	public static float[] l1={274f,83f,67f,254f,14f,88f,141f,212f,225f,102f,92f,217f,111f,15f,167f,88f,230f,176f,139f,47f,116f,105f,309f,3f,108f,58f,25f,26f,80f,75f,58f,261f,235f,49f,0f,8f,32f,9f,43f,24f,24f,5f,87f,70f,51f,75f,13f,107f,58f,153f};
	public static float[] t1={10f,156f,111f,90f,262f,42f,31f,231f,137f,32f,131f,44f,64f,127f,89f,56f,150f,155f,175f,72f,125f,162f,221f,152f,148f,262f,112f,82f,149f,11f,150f,113f,23f,8f,201f,255f,125f,175f,163f,223f,53f,18f,188f,156f,28f,146f,77f,175f,245f,132f};
	public static float[] l2={279f,191f,207f,338f,177f,137f,174f,287f,289f,306f,147f,339f,189f,378f,150f,262f,393f,282f,228f,111f,316f,148f,381f,50f,322f,251f,185f,175f,216f,303f,154f,298f,304f,91f,413f,194f,322f,251f,181f,113f,261f,312f,425f,212f,306f,354f,303f,326f,218f,321f};
	public static float[] t2={151f,253f,106f,69f,75f,195f,215f,16f,141f,232f,175f,227f,264f,84f,58f,95f,27f,218f,79f,145f,77f,31f,73f,41f,82f,147f,28f,47f,132f,23f,12f,262f,223f,26f,175f,88f,47f,117f,37f,105f,63f,104f,62f,14f,71f,28f,116f,262f,214f,101f};
	public static float[] l3={428f,270f,263f,285f,323f,401f,257f,394f,425f,356f,432f,381f,432f,249f,432f,380f,433f,379f,257f,352f,391f,216f,405f,165f,424f,430f,379f,400f,346f,401f,432f,396f,364f,402f,430f,307f,391f,413f,384f,427f,364f,97f,425f,284f,432f,353f,403f,432f,189f,319f};
	public static float[] t3={168f,18f,182f,210f,84f,70f,221f,187f,86f,126f,96f,74f,127f,257f,178f,59f,208f,59f,35f,115f,132f,54f,155f,125f,198f,46f,175f,7f,179f,155f,61f,129f,132f,182f,142f,73f,148f,40f,125f,4f,152f,246f,191f,131f,209f,198f,174f,262f,32f,63f};



}
