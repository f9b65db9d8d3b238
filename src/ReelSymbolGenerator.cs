/*
 * Builds reel symbol sequences from one shared static System.Random, which ReseedRandom must
 * create before any other call. The generators read randomList, the index list FillSymbolIndexList
 * rebuilds: GenerateFakeSymbols fills six entries and PickSymbolFromProbability fills eight. Both
 * list generators return the same static resultList, which the next call clears.
 */
using System;
using System.Collections.Generic;
using FenbeNex;

public static class ReelSymbolGenerator
{
	private static readonly int paychartRange = 8;

	private static readonly int oneReelRange = 6;

	private static List<int> resultList = new List<int>();

	private static List<int> randomList = new List<int>();

	private static System.Random random;

	public static void ReseedRandom()
	{
		// The seed is the first four bytes of a fresh GUID.
		byte[] array = Guid.NewGuid().ToByteArray();
		int seed = BitConverter.ToInt32(array, 0);
		random = new System.Random(seed);
	}

	public static void FillSymbolIndexList(int FaceNum)
	{
		randomList.Clear();
		if (randomList.Count <= 0)
		{
			for (int i = 0; i < FaceNum; i++)
			{
				randomList.Add(i);
			}
		}
	}

	/// <summary>
	/// Needs randomList to hold at least 8 entries. A pick never repeats the previous index, and
	/// each pick may add one or two extra copies, so the list can end up to two entries longer than
	/// range. With the defaults the thresholds are 3, 15 and 100: a roll of 0-2 gives a run of
	/// three, 3-14 a run of two, and 15-99 a single entry.
	/// </summary>
	public static List<int> GenerateWeightedSymbols(int range, float s = 0.03f, float x = 0.12f, float b = 0.85f)
	{
		int num = -1;
		resultList.Clear();
		while (resultList.Count < range)
		{
			int num5 = random.Next(0, paychartRange);
			if (num == num5)
			{
				continue;
			}
			num = num5;
			resultList.Add(randomList[num]);
			for (int i = 0; i < 100; i++)
			{
				int num6 = random.Next(0, 100);
				float num7 = s * 100f;
				float num8 = (s + x) * 100f;
				float num9 = (s + x + b) * 100f;
				if (0 <= num6 && num6 < num7)
				{
					resultList.Add(randomList[num]);
					resultList.Add(randomList[num]);
					break;
				}
				if (num7 <= num6 && num6 < num8)
				{
					resultList.Add(randomList[num]);
					break;
				}
				if (num8 <= num6 && num6 < num9)
				{
					break;
				}
			}
		}
		return resultList;
	}

	public static List<int> GenerateFakeSymbols(int range)
	{
		int num = -1;
		FillSymbolIndexList(oneReelRange);
		resultList.Clear();
		while (resultList.Count < range)
		{
			int num2 = random.Next(0, oneReelRange);
			if (num != num2)
			{
				num = num2;
				resultList.Add(randomList[num]);
			}
		}
		return resultList;
	}

	public static int PickSymbolFromProbability(int probabilityId)
	{
		FillSymbolIndexList(paychartRange);
		int result = -1;
		NostrumGems_ReelProbabilityItem nostrumGems_ReelProbabilityItem = LMMonoSingleton<LocManager>.GetInstance().FindNostrumGems_ReelProbability(probabilityId);
		// Rolls 0-99 against cumulative weights; for example, mProbability0 = 0.5 makes any roll
		// under 50 pick mFakeSymbol0. A roll past all three thresholds retries, up to 100 times,
		// and otherwise leaves -1.
		for (int i = 0; i < 100; i++)
		{
			int num = random.Next(0, 100);
			float num2 = nostrumGems_ReelProbabilityItem.mProbability0 * 100f;
			float num3 = (nostrumGems_ReelProbabilityItem.mProbability0 + nostrumGems_ReelProbabilityItem.mProbability1) * 100f;
			float num4 = (nostrumGems_ReelProbabilityItem.mProbability0 + nostrumGems_ReelProbabilityItem.mProbability1 + nostrumGems_ReelProbabilityItem.mProbability2) * 100f;
			if (0 <= num && num < num2)
			{
				result = nostrumGems_ReelProbabilityItem.mFakeSymbol0;
				break;
			}
			if (num2 <= num && num < num3)
			{
				result = nostrumGems_ReelProbabilityItem.mFakeSymbol1;
				break;
			}
			if (num3 <= num && num < num4)
			{
				result = nostrumGems_ReelProbabilityItem.mFakeSymbol2;
				break;
			}
			result = -1;
		}
		// Offsets the pick by 6, so a total miss returns 5.
		return result + 6;
	}
}
