/// <summary>
/// Event ids as the server sends them in the event list ("id"). The challenge is 1000
/// (ActivityManager.HaveChallenge); the four-king challenge is that event.
/// </summary>
public enum ActivityType
{
    kActivityTypeFirstRecharge = 1,
    kActivityTypePlayLottery = 2,
    kActivityTypeRechargeLottery = 3,
    kActivityTypeTimePlay = 4,
    kActivityTypeHandReaward = 5,
    kActivityTypeFreeChips = 6,
    kActivityTypeFirstRechargeChest = 7,
    kActivityTypeBigSlotRanking = 8,
    kActivityTypeSlotMachineRanking = 9,
    kActivityTypeDoubleRecharge = 10,
    kActivityTypeMillionShock = 11,
    kActivityTypeCheckIn = 12,
    kActivityTypePokerPoints = 13,
    kActivityTypeDialyTask = 14,
    kActivityTypeChristmasActivity = 15,
    kActivityTypeChristmasRecharge = 16,
    kActivityTypeHalloweenParty = 17,
    kActivityEaster = 18,
    kActivityTypeChristmasGrabGifts = 19,
    kActivityTypeOrderLotteryFree = 20,
    kActivityTypeCupid = 21,
    kActivityTypeChristmasDress = 22,
    kActivityEasterBingo = 23,
    kActivityTypeWorldCup2018 = 24,
    kActivityTypeIntegraLottery = 25,
    kActivityTypeSitAndGoPointsRanking = 26,
    kActivityTypeWhackAHole2018 = 27,
    kActivityTypeFillInvitationCode = 28,
    kActivityChallenge = 1000,
    kActivityChallengeFourKing = kActivityChallenge,
}
