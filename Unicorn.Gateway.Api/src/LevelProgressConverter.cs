/*
 * Converts XP into level progress, walking level by level through a table of per-level XP sizes.
 * ConvertXpToLevelProgress fills the level in progress, carries the rest into the next one and
 * returns the progress added plus any XP left past the table. GetXpInLevel looks up the XP size of
 * a 1-based level.
 */
using System;

namespace Unicorn.Gateway.Api
{
    public class LevelProgressConverter
    {
        
        /// <summary>
        /// Progress is an increment, not an absolute value: with thresholds {100, 200}, current 0.5
        /// and xp 180, 50 XP finish level 1 (+0.5) and 130 fill 130/200 of level 2 (+0.65), giving
        /// 1.15; xp of 0 or less returns zeros.
        /// </summary>
        public static LevelProgress ConvertXpToLevelProgress(float currentLevelProgress, int xp, int[] levelThresholds)
        {
            LevelProgress levelProgress = new LevelProgress();
            int over = levelThresholds.Length + 1;
            while (xp > 0)
            {
                // The integer part of the progress plus one is the 1-based level being filled, so
                // 0.5 maps to level 1.
                float tempLevelProgress = (float) System.Math.Floor(currentLevelProgress + 1);
                int xpInTempLevel = GetXpInLevel((int) tempLevelProgress, levelThresholds);
                int previousLevelXp = (int) Math.Floor(currentLevelProgress % 1 * xpInTempLevel);
                int toNextLevel = xpInTempLevel - previousLevelXp;

                // Past the table all remaining XP goes to XpOverflow: thresholds {100}, current
                // 0.5, xp 80 give Progress 0.5 and XpOverflow 30; an empty table sends all XP
                // there.
                if (tempLevelProgress >= over)
                {
                    levelProgress.XpOverflow = xp;
                    xp = 0;    
                }
                else if (xp < toNextLevel)
                {
                    levelProgress.Progress += (float) xp/ (float)xpInTempLevel;
                    xp = 0;
                }
                else
                {
                    float percentCompleted = (float) toNextLevel / (float) xpInTempLevel;
                    xp = xp - toNextLevel;
                    levelProgress.Progress += percentCompleted;
                    // Advancing the current progress makes the next pass start at the next level
                    // with 0 XP into it.
                    currentLevelProgress += percentCompleted;
                }
            }
            return levelProgress;
        }

        public struct LevelProgress
        {
            public float Progress;
            public int XpOverflow;
        }

        /// <summary>
        /// Expects level of at least 1; levels beyond the table fall through to int.MaxValue.
        /// </summary>
        public static int GetXpInLevel(int level, int[] levelThresholds)
        {
            int xpInthisLevel = int.MaxValue; // Over is represented by a very large xpInthisLevel
            if (level <= levelThresholds.Length)
                xpInthisLevel = levelThresholds[level - 1];
            return xpInthisLevel;
        }
    }
}
