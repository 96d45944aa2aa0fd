using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void ReadmeSessionWinsLevelOne()
    {
        Play.Start(1);
        string log = Play.Run("click 1;click btn_start;click GuideNode;click sw1_dy;wait 3");
        Assert.Contains("show SelectNode/grid/30", log);
        Assert.Contains("hide GuideNode", log);
        Assert.EndsWith("sprite OverNode/image = Over/cg\nhide OverNode/btn_again", log);
        Assert.Contains("no shown object GuideNode", Play.Run("click GuideNode"));
    }

    [Fact]
    public void LockedLevelsIgnoreClicks()
    {
        Play.Start(1);
        Assert.Contains("color SelectNode/grid/2 = grey", Play.Log);
        Assert.DoesNotContain("color SelectNode/grid/1 = grey", Play.Log);
        Assert.DoesNotContain("show Lv_2", Play.Run("click 2;click btn_start"));
    }

    // A win unlocks the next level, kept after a new start; the guide shows only the first time.
    [Fact]
    public void WinUnlocksTheNextLevelAndTheGuideShowsOnce()
    {
        Play.Start(1);
        Play.Run("click 1;click btn_start;click sw1_gml;wait 2;click btn_again;click sw1_dy;wait 3;click btn_next");
        Assert.Equal(1, Play.Count("show GuideNode"));
        Assert.Contains("show Lv_2", Play.Log);
        Player.Start();
        Assert.DoesNotContain("color SelectNode/grid/2 = grey", Play.Log);
        Assert.Contains("color SelectNode/grid/3 = grey", Play.Log);
        Assert.DoesNotContain("show GuideNode", Play.Run("click 1;click btn_start"));
    }

    [Fact]
    public void HintShowsTheLevelsHintAndBackReturnsToSelect()
    {
        Play.Level(3, "click btn_hint");
        Assert.Contains("sprite MenuFrame/hintItem/image = Hint/tip3", Play.Log);
        Assert.Contains("text MenuFrame/hintItem/text = Use the item on the jar before you tap it.", Play.Log);
        Assert.Contains("hide MenuFrame/hintItem", Play.Run("click hintItem"));
        Assert.Contains("show SelectNode", Play.Run("click btn_back"));
        Assert.Contains("no shown object sw3_qian", Play.Run("click sw3_qian"));
    }

    // The game's language first, then English, then the key itself.
    [Fact]
    public void TextsFollowLangWithFallbacks()
    {
        Play.Start(30, "ja_JP.UTF-8");
        Assert.Contains("text Lv_8/langText = 一時間後", Play.Run("click 8;click btn_start"));
        Assert.Contains("text MenuFrame/hintItem/text = Each tap gives the next item, but the fourth tap fails.", Play.Run("click btn_hint"));
        Assert.Equal("no such key", LTLocalization.GetText("no such key"));
        // Korean's code is "ok", in GameController and in the levels' captions alike.
        Play.Start(30, "ko_KR.UTF-8");
        Assert.Contains("text Lv_28/langText = 5 년 전", Play.Run("click 28;click btn_start"));
    }

    [Fact]
    public void StrToEnumParsesNamesAndGivesNoneForOthers()
    {
        Assert.Equal(Lv_26.KeyType.Seven, GameTool.StrToEnum<Lv_26.KeyType>("Seven"));
        Assert.Equal(Lv_26.KeyType.None, GameTool.StrToEnum<Lv_26.KeyType>("Eleven"));
    }

    // Each key types its own digit; the field keeps the last six.
    [Fact]
    public void KeypadTypesTheDigitsWithACapOfSix()
    {
        Play.Level(26, "click sw26_dzs;click Seven;click One;click Zero");
        Assert.Contains("text Lv_26/panel_dzs/Input_Num = 710", Play.Log);
        Assert.Contains("text Lv_26/panel_dzs/Input_Num = 108945", Play.Run("click Eight;click Nine;click Four;click Five"));
    }

    // Toggling sw_ds locks input until the result: the money ignores the tap.
    [Fact]
    public void LockedInputIgnoresTaps()
    {
        Assert.Equal("sb", Play.Level(6, "click sw6_ds;click sw6_qian"));
        Assert.DoesNotContain("play Lv_6/sw6_cg", Play.Log);
    }

    // An equal callback replaces the pending one: sw_sbAnim plays once, not twice.
    [Fact]
    public void TimeoutWithReplaceKeepsOneEntry()
    {
        Play.Level(5, "click sw5_jz;wait 0.3;click sw5_jz;wait 1");
        Assert.Equal(1, Play.Count("play Lv_5/sw5_sb"));
    }

    // Switching sw_ch off removes the wind queued 2 s after switching it on.
    [Fact]
    public void RemovedTimeoutIsCancelled()
    {
        Play.Level(14, "click sw14_ch;wait 1;click sw14_ch;wait 2");
        Assert.DoesNotContain("play Lv_14/sw14_feng", Play.Log);
        Assert.Contains("play Lv_14/sw14_feng", Play.Run("click sw14_ch;wait 2.1"));
    }

    // With the goods on sw14_ch the switch is locked, and the bird replaces the wind.
    [Fact]
    public void SwitchIgnoresTapsWhenNotInteractable()
    {
        Play.Level(14, "click d14_mt;wait 1;drag d14_mt sw14_ch;click sw14_ch;wait 2.1");
        Assert.Contains("play Lv_14/sw14_niao", Play.Log);
        Assert.DoesNotContain("play Lv_14/sw14_feng", Play.Log);
    }

    // The remote can't be used before the battery; a drop on nothing uses nothing.
    [Fact]
    public void UnusableGoodsAndDropOnNothingStayOnTheBar()
    {
        Play.Level(24, "click d24_ykq;click d24_dc;wait 1;drag d24_ykq sw24_wb;drag d24_dc nothing");
        Assert.Equal(1, MenuFrame.Instance.FindGoods("d24_ykq").Data.Num);
        Assert.Equal(1, MenuFrame.Instance.FindGoods("d24_dc").Data.Num);
        Assert.Contains("sprite OverNode/image = Over/sw24_sb", Play.Run("drag d24_dc sw24_wb;drag d24_ykq sw24_wb;wait 3"));
    }

    [Fact]
    public void MoveActionRunsOnce()
    {
        Play.Level(24, "click d24_zp;click btn_left;wait 0.5;click btn_left");
        Assert.Equal(1, Play.Count("play Lv_24/sz"));
    }

    // The photo takes the camera off the bar.
    [Fact]
    public void RemoveGoodsByName()
    {
        Play.Level(27, "click d27_xj;wait 1;click sw27_jz;click panel_xj");
        Assert.Null(MenuFrame.Instance.FindGoods("d27_xj"));
    }
}
