/*
 * Plays each level through a script and checks how it ends. Play.Level runs a level with a
 * semicolon-separated script of click, drag and wait steps and returns a key; the theory compares
 * that key with the expected one. The Fact tests go on with Play.Run and check the log lines it
 * returns (show, hide, move, play), or check the goods on MenuFrame.Instance's bar through
 * FindGoods and their Data.Num. Each call in a Fact acts on the state that the earlier calls left,
 * so the steps must stay in their order.
 */
using Xunit;

public class LevelTests
{
    // Each level's win, then its losing branches, each through the level's own code.
    [Theory]
    [InlineData(1, "click sw1_dy", "cg")]
    [InlineData(1, "click sw1_gml", "sb")]
    [InlineData(1, "click sw1_gml;wait 3;click sw1_dy", "sb")]
    [InlineData(2, "click sw2_qian", "cg")]
    [InlineData(2, "click sw2_gmr", "sb")]
    [InlineData(3, "click d3_cu;wait 1;drag d3_cu sw3_gz;wait 1.5;click sw3_gz;click sw3_qian", "cg")]
    [InlineData(3, "click sw3_gz", "sw3_sb")]
    [InlineData(4, "click d4_jd;wait 1;drag d4_jd sw4_ji;click sw4_ji;wait 2;drag d4_jm sw4_ma;wait 1.5;click sw4_qian", "cg")]
    [InlineData(4, "click d4_jd;wait 1;drag d4_jd sw4_ma;click sw4_qian", "sw4_sb1")]
    [InlineData(4, "click sw4_ji", "sw4_sb")]
    [InlineData(5, "click d5_pg;click d5_lxj;wait 1;drag d5_pg sw5_lz;drag d5_lxj sw5_lz;wait 1.5;click d5_hxj;wait 1;drag d5_hxj sw5_lz", "cg")]
    [InlineData(5, "click d5_pg;wait 1;drag d5_pg sw5_hz", "sw5_sb")]
    [InlineData(6, "click sw6_qian", "cg")]
    [InlineData(6, "click d6_zheng;wait 1;drag d6_zheng sw6_ma", "sb")]
    [InlineData(6, "click d6_zheng;wait 1;drag d6_zheng sw6_qq", "sb")]
    [InlineData(6, "click d6_jd;click d6_zheng;wait 1;drag d6_jd sw6_qq;drag d6_zheng sw6_qq", null)]
    [InlineData(6, "click d6_zheng;wait 1;drag d6_zheng sw6_qian", null)]
    [InlineData(7, "click d7_kp;wait 1;drag d7_kp sw7_zz;wait 1;click sw7_qian", "cg")]
    [InlineData(7, "click sw7_qian", "sw7_sb1")]
    [InlineData(7, "click sw7_ma", "sb")]
    [InlineData(8, "click sw8_yt;wait 1.6;drag d8_zjd sw8_yt", "sw8_sb1")]
    [InlineData(8, "click sw8_yt;wait 1.1;click sw8_yt;wait 1.1;click sw8_yt;wait 1.6;drag d8_jt sw8_yt;wait 1.1;click d8_cz;wait 1.6;drag d8_cz sw8_yt;click sw8_qian", "cg")]
    [InlineData(8, "click d8_cz", "sb")]
    [InlineData(8, "click sw8_yt;wait 1.1;click sw8_yt;wait 1.1;click sw8_yt;wait 1.1;click sw8_yt", "sw8_sb")]
    [InlineData(9, "click sw9_dt;click sw9_dt;click sw9_dt;click d9_tc;wait 1;drag d9_tc sw9_bl;wait 1.1;click sw9_qian", "cg")]
    [InlineData(9, "click sw9_men", "sb")]
    [InlineData(9, "click d9_tc;wait 1;drag d9_tc sw9_gz", "sw3_sb")]
    [InlineData(10, "click d10_qkl;click d10_dg;click d10_jt;wait 1;drag d10_qkl sw10_qian;wait 1.1;drag d10_dg sw10_qian;wait 1.1;drag d10_jt sw10_qian;wait 1.1;click sw10_qian", "cg")]
    [InlineData(10, "click d10_ls;wait 1;drag d10_ls sw10_qian", "sb")]
    [InlineData(10, "click d10_qkl;click d10_dg;wait 1;drag d10_qkl sw10_qian;wait 1.1;drag d10_dg sw10_qian;wait 1.1;click sw10_qian", null)]
    [InlineData(11, "click d11_sz;wait 1;drag d11_sz sw11_gz", "cg")]
    [InlineData(11, "click sw11_gz", "sb")]
    [InlineData(12, "click d12_ykq;click d12_xg;wait 1;drag d12_ykq sw12_ktg;wait 1.1;drag d12_xg sw12_ktg;wait 1.1;click sw12_fs;wait 1.1;click sw12_qian", "cg")]
    [InlineData(12, "click sw12_men", "sb")]
    [InlineData(13, "click sw13_qian1", "cg")]
    [InlineData(13, "click sw13_qian", "sw4_sb")]
    [InlineData(13, "click d13_suan;wait 1;drag d13_suan sw13_tou", "sw4_sb")]
    [InlineData(13, "click d13_suan;wait 1;drag d13_suan sw13_zb;wait 1.6;drag d13_sn sw13_zb", "sw4_sb")]
    [InlineData(14, "click d14_niao;wait 1;drag d14_niao sw14_ey;click sw14_qian", "cg")]
    [InlineData(14, "click sw14_qian", "sw14_sb")]
    [InlineData(14, "click d14_mt;click d14_niao;wait 1;drag d14_mt sw14_ey;drag d14_niao sw14_ey;click sw14_qian", "sw14_sb")]
    [InlineData(14, "click d14_gk;click d14_niao;wait 1;drag d14_gk sw14_ey;drag d14_niao sw14_ey;click sw14_qian", "sw14_sb")]
    [InlineData(15, "click sw15_qian", "cg")]
    [InlineData(15, "click sw15_xp", "sw15_sb")]
    [InlineData(15, "click sw15_men", "sb")]
    [InlineData(16, "click d16_xhq;wait 1;drag d16_xhq sw16_bet;wait 1.5;click sw16_hld;click sw16_qian", "cg")]
    [InlineData(16, "click sw16_qian", "sw16_sb")]
    [InlineData(16, "click sw16_hld;click sw16_qian", "sw16_sb1")]
    [InlineData(17, "click d17_mj;wait 1;drag d17_mj sw17_wg;wait 1.5;click d17_mj;wait 1;drag d17_mj sw17_jd;wait 1.5;click sw17_jw", "cg")]
    [InlineData(17, "click sw17_jw", "sw7_sb1")]
    [InlineData(17, "click d17_mj;wait 1;drag d17_mj sw17_wg;wait 1.5;click sw17_jw", "sw17_sb")]
    [InlineData(18, "click sw18_hz;wait 0.6;click sw18_hz;wait 0.6;click sw18_hz;wait 2.9;click sw18_hz;wait 0.6;click sw18_hz;wait 0.6;click sw18_hz", "cg")]
    [InlineData(18, "wait 2.5;click sw18_hz", "sb")]
    [InlineData(18, "wait 14", "sb")]
    [InlineData(19, "click sw19_qian", "cg")]
    [InlineData(20, "click d20_yqt;wait 1;drag d20_yqt sw20_baima;click sw20_banma;wait 2.5;click sw20_qian", "cg")]
    [InlineData(20, "wait 11.5", "sw20_sb1")]
    [InlineData(20, "click sw20_baima", "sw20_sb")]
    [InlineData(21, "click d21_yj;wait 0.6;click d21_yj;wait 0.6;click d21_yj;wait 0.6;click d21_yj;wait 0.6;click d21_yj;wait 1.2;drag d21_yb sw21_cl", "cg")]
    [InlineData(21, "click d21_yj;wait 1;drag d21_yj sw21_cl", "sw20_sb")]
    [InlineData(22, "click sw22_qian", "cg")]
    [InlineData(22, "click sw22_men", "sw22_sb")]
    [InlineData(23, "click wy;wait 1.5;click sw23_qian", "cg")]
    [InlineData(23, "click sw23_bx;wait 1.1;click sw23_qian", "sw23_sb")]
    [InlineData(24, "click d24_dc;click d24_ykq;click d24_sz;wait 1;drag d24_dc sw24_wb;drag d24_sz sw24_wb;drag d24_ykq sw24_wb", "cg")]
    [InlineData(24, "click d24_dc;wait 1;drag d24_dc sw24_wb;click d24_ykq;click d24_sz;wait 1;drag d24_sz sw24_wb;drag d24_ykq sw24_wb", "cg")]
    [InlineData(24, "click d24_dc;click d24_ykq;wait 1;drag d24_dc sw24_wb;drag d24_ykq sw24_wb", "sw24_sb")]
    [InlineData(24, "click sw24_nl", "sw3_sb")]
    [InlineData(24, "click sw24_guan", "sw3_sb")]
    [InlineData(25, "click sw25_qian", "cg")]
    [InlineData(25, "click sw25_cw", "sw25_sb")]
    [InlineData(25, "click d25_mg;click d25_ft;click d25_nl;click d25_hc;wait 1;drag d25_mg sw25_cw;drag d25_ft sw25_cw;drag d25_nl sw25_cw;wait 1;drag d25_mc sw25_nl;drag d25_hc sw25_mc", "sw25_sb1")]
    [InlineData(26, "click sw26_qian", "cg")]
    [InlineData(26, "click d26_jt;wait 1;drag d26_jt sw26_cq", "sw3_sb")]
    [InlineData(27, "click d27_xj;wait 1;click sw27_jz;click panel_yj;click panel_xj;wait 2;drag d27_zp2 sw27_jz;wait 1.1;click sw27_qian", "cg")]
    [InlineData(27, "click d27_xj;wait 1;click sw27_jz;click panel_xj;wait 2;drag d27_zp1 sw27_jz", "sw26_sb")]
    [InlineData(28, "click d28_ll;wait 1;drag d28_ll sw28_zb", "cg")]
    [InlineData(28, "click d28_tc;wait 1;drag d28_tc sw28_zb", "sw28_sb")]
    [InlineData(29, "click d29_jd;wait 1;drag d29_jd sw29_bc;click sw29_bc", "cg")]
    [InlineData(29, "click sw29_bc", "sw29_sb")]
    [InlineData(30, "click sw30_ma", "sw30_cg")]
    [InlineData(30, "click sw30_sqj", "sw30_sb")]
    public void LevelEndsOnItsKey(int level, string commands, string key)
    {
        // Each row gives the level, its script and the key that Play.Level must return. Besides cg
        // and sb, rows name a level's own key or another level's, such as sw3_sb for levels 3, 9,
        // 24 and 26. A null key passes only when Play.Level returns null, as for level 6's drops
        // on sw6_qq and sw6_qian, or level 10 with two of its three items given. Level 18's "wait
        // 14" alone gives sb, so the timing in a script is part of what decides the key.
        Assert.Equal(key, Play.Level(level, commands));
    }

    // The third tap on the rug moves it to its last place and enables sw_bl's collider, so the goods
    // can be dropped there and leaves the bar.
    [Fact]
    public void Level9RugUncoversOnTheThirdTap()
    {
        // The rug is picked and tapped twice here, which leaves the third tap for the second Run.
        Play.Level(9, "click d9_tc;click sw9_dt;click sw9_dt;wait 1");
        // After two taps sw9_bl is not shown, so this drop reports no shown object and the rug is
        // still there for the later drop.
        Assert.Contains("no shown object sw9_bl", Play.Run("drag d9_tc sw9_bl"));
        // The log ends in this order: the third tap moves sw9_dt to 300,0, then the drop takes
        // d9_tc off MenuFrame's grid, shows sw9_bl and plays it.
        Assert.EndsWith("move Lv_9/sw9_dt = 300,0\nhide MenuFrame/grid/d9_tc\nshow Lv_9/sw9_bl\nplay Lv_9/sw9_bl", Play.Run("click sw9_dt;drag d9_tc sw9_bl"));
    }

    // Three steps melt it: the xg and kt ends and the delayed fs step.
    [Fact]
    public void Level12MeltsOnTheThirdStep()
    {
        // Both items are dropped on sw12_ktg, 1.1 s apart, which covers the two steps before fs.
        Play.Level(12, "click d12_ykq;click d12_xg;wait 1;drag d12_ykq sw12_ktg;wait 1.1;drag d12_xg sw12_ktg");
        // Another second without tapping sw12_fs does not melt it, so the two drops alone are not
        // enough.
        Assert.DoesNotContain("play Lv_12/sw12_xr", Play.Run("wait 1"));
        // The 1.1 s wait after tapping sw12_fs lets the delayed step run. The theory's winning row
        // for level 12 uses the same timing before sw12_qian.
        Assert.Contains("play Lv_12/sw12_xr", Play.Run("click sw12_fs;wait 1.1"));
    }

    // Three cooling steps start sw_chuang, whose end takes sw_ma away.
    [Fact]
    public void Level13CoolsDownInThreeSteps()
    {
        // Four goods are picked, and bing and ykq are dropped on sw13_fd before the drops on
        // sw13_zb below.
        Play.Level(13, "click d13_bing;click d13_ykq;click d13_sb;click d13_suan;wait 1;drag d13_bing sw13_fd;drag d13_ykq sw13_fd;wait 1.1");
        // Dropping sb and suan on sw13_zb and waiting 1.6 s still does not hide sw13_ma.
        Assert.DoesNotContain("hide Lv_13/sw13_ma", Play.Run("drag d13_sb sw13_zb;drag d13_suan sw13_zb;wait 1.6"));
        // Only after d13_sn is also dropped on sw13_zb and 2.1 s pass does sw_chuang reach its end
        // and hide sw13_ma.
        Assert.Contains("hide Lv_13/sw13_ma", Play.Run("drag d13_sn sw13_zb;wait 2.1"));
    }

    // The loudspeaker comes back after its first two uses; the third use ends the scene instead.
    [Fact]
    public void Level21GivesTheItemBackTwice()
    {
        // The item is used twice, with a 1.1 s wait after each use; the count below shows it back
        // on the bar with Num 1.
        Play.Level(21, "click d21_lb;wait 1;drag d21_lb sw21_cl;wait 1.1;drag d21_lb sw21_cl;wait 1.1");
        Assert.Equal(1, MenuFrame.Instance.FindGoods("d21_lb").Data.Num);
        // The third drop hides sw21_cl. After it the item does not come back, so FindGoods gives
        // null.
        Assert.Contains("hide Lv_21/sw21_cl", Play.Run("drag d21_lb sw21_cl;wait 1.1"));
        Assert.Null(MenuFrame.Instance.FindGoods("d21_lb"));
    }

    // d25_mc on sw25_bl shows sw_bmc, where d_hc plays mtAnim and comes back.
    [Fact]
    public void Level25ZonesOfTheMatches()
    {
        // The mg and ft drops on sw25_cw come first. Then d25_mc, which is not clicked here, goes
        // on sw25_bl, and d25_hc goes on the sw25_bmc that this drop shows.
        Play.Level(25, "click d25_mg;click d25_ft;click d25_hc;wait 1;drag d25_mg sw25_cw;drag d25_ft sw25_cw;wait 1;drag d25_mc sw25_bl;drag d25_hc sw25_bmc");
        string log = Play.Log;
        Assert.Contains("show Lv_25/sw25_bmc", log);
        // The object is named mt, not mtAnim, because the prefab builder drops a trailing Anim
        // from field names.
        Assert.Contains("play Lv_25/mt", log);
        // d25_hc is back with Num 1 after playing. This differs from the theory's sw25_sb1 row,
        // where hc is dropped on sw25_mc instead.
        Assert.Equal(1, MenuFrame.Instance.FindGoods("d25_hc").Data.Num);
    }
}
