// Stand-in for the GMGSDK ad SDK (rewarded videos, the GMGWall, cross-promotion): no network;
// videos are answered at once as watched to the end unless a test set the next answer.
using System;
using System.Collections.Generic;

public enum PushType
{
	AD,
	GMGWall
}

public enum AdPlayResultCode
{
	Success,
	AdTodayLimited,
	Incomplete,
	ShouldShowGMGWall,
	VideoDataIsNull,
	ShouldWaitAdCDSeconds
}

/// <summary>A reward the SDK's server hands out.</summary>
public class GRewardItem
{
}

/// <summary>What the game implements for the SDK to call.</summary>
public interface SDKCallback
{
	void OnGotServerData(string data, List<GRewardItem> items);
	void UseUIMode(int modeId);
	string GetUserData();
	void OnMailCountChanged(int count);
	int GetGameLevel(bool isMax);
	int GetMaxScore();
	void JumpPage(string data);
	void ShowTips(string tip);
}

namespace GMGSDK
{
	/// <summary>One cross-promoted game.</summary>
	public class GameShowData
	{
		public string icon;
		public Action<int> clickEvt;
	}

	public static class GMGSDK
	{
		/// <summary>Position passed to the last ShowAdAndVideo (for tests).</summary>
		public static int LastAdPosition;

		struct Answer { public bool isSucceed; public PushType pushType; public AdPlayResultCode code; public int cd; }
		static Answer? next;

		/// <summary>Test side: the answer ShowAdAndVideo gives on its next call only.</summary>
		public static void SetNextAnswer(bool isSucceed, PushType pushType, AdPlayResultCode code, int cd)
		{
			next = new Answer { isSucceed = isSucceed, pushType = pushType, code = code, cd = cd };
		}

		/// <summary>Test side: forgets a pending answer and the recorded calls.</summary>
		public static void Reset()
		{
			next = null;
			LastAdPosition = 0;
		}

		/// <summary>Sets the text of the SDK's own reward wall, which is not shown here.</summary>
		public static void SetGMGWallTipsFormatAndBaisicMoneyNum(string format, int basicMoneyNum)
		{
		}

		/// <summary>Plays a video for the position and answers at once: (isSucceed, push type,
		/// result code, cd).</summary>
		public static void ShowAdAndVideo(int position, Action<bool, PushType, AdPlayResultCode, int> callback)
		{
			LastAdPosition = position;
			Answer a = next ?? new Answer { isSucceed = true, pushType = PushType.AD, code = AdPlayResultCode.Success, cd = 0 };
			next = null;
			if (callback != null) callback(a.isSucceed, a.pushType, a.code, a.cd);
		}

		/// <summary>Answers at once with no promotions.</summary>
		public static void GetGamePromotionData(bool isShowAll, int position, Action<List<GameShowData>> callback)
		{
			if (callback != null) callback(new List<GameShowData>());
		}
	}
}
