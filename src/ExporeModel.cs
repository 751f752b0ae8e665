/*
 * Holds the bird and wolf arrival flags, ExporeCardRewardPos entries by key and the latest
 * BirdExporeIndexData. SetData stores the data. Once GuildStep is at least 9 and explore_num is
 * positive, it schedules a task after space_time that marks the bird as come and starts the main
 * UI flight. ExitLogin clears the dictionary and both flags.
 */
using System.Collections.Generic;

public class ExporeModel : Singleton<ExporeModel>
{
    public bool IsBirdHaveCome;
    public bool IsWolfCome;

    public Dictionary<int,ExporeCardRewardPos> ExporeRewardDic = new Dictionary<int, ExporeCardRewardPos>();

    public void SetData(BirdExporeIndexData birdExporeIndexData)
    {
        this.birdExporeIndexData = birdExporeIndexData;
        if (Singleton<GuildModel>.Instance.GuildStep >= 9 && birdExporeIndexData.explore_num > 0)
        {
            StartCome();
        }
    }

    public BirdExporeIndexData birdExporeIndexData = new BirdExporeIndexData();

    public void StartCome()
    {
        DelayedTask.Instance.AddDelayedTask(() =>
        {
            IsBirdHaveCome = true;
            Singleton<MainUIControl>.Instance.MainUi.StartFly();
        }, birdExporeIndexData.space_time);
    }

    public string Des;

    public void ExitLogin()
    {
        ExporeRewardDic.Clear();
        IsBirdHaveCome = false;
        IsWolfCome = false;
    }
}
