/*
 * Extends the activity entry with a challenge's index and its challenge info.
 */
using UnityEngine;

class ActivityChallenge : ActivityBase
{
    public int index;
    public Model.ChallengeData.ChallengeInfo info;
}
