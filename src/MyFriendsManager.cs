using System;

public class MyFriendsManager
{
    public static void ShowFriendsView()
    {
        throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }
}
