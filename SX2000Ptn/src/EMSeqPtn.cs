/*
 * Edits the sequence emergency zone patterns in CurrentDatas.SM.Pattern.EMSeqZone, one at a time,
 * picked through cmbNum. DispEMSeqPtn loads the name and sound. DispEMSeqSound shows the chosen
 * sound pattern's message, type and time for each phase, and enables only the phases that can be
 * reached. DispEMSeqPtnPhase selects each phase's output kind, target and control output. Change
 * handlers write straight into the selected PtnEMSeqZone and redraw the affected phase.
 * m_bNoUpdate is raised around programmatic control updates so the handlers ignore them. InitCtrl
 * fills the lists that the lookups index, so it must run before any display pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SX2000Ctrl;
using SX2000Data;

namespace SX2000Ptn
{
    public partial class EMSeqPtn : UserControl
    {
        /// <summary>
        /// Guard flag. While it is true, every change handler that checks it returns at once, so
        /// setting SelectedIndex, Checked or Text from code does not write back into the pattern
        /// data or start a redraw loop.
        /// </summary>
        bool m_bNoUpdate;

        /// <summary>
        /// Background colours for the per-phase type labels: alert messages, evacuation messages,
        /// and the cleared state.
        /// </summary>
        private static Color m_ColorAlart = Color.Gold;
        private static Color m_ColorEvac = Color.Orange;
        private static Color m_ColorNone = Color.White;

        /// <summary>
        /// Control output patterns. The position of each entry must match the item at the same
        /// position in the cmbPnCtrlOut boxes, because cmbCtrlOut_SelectedIndexChanged indexes this
        /// list with the box's SelectedIndex.
        /// </summary>
        ArrayList m_CoutList;
        /// <summary>
        /// Zone patterns, indexed the same way as the items in the cmbPnOutPtn boxes. Entries are
        /// cast to PtnZone and matched on No.
        /// </summary>
        ArrayList m_ZonePtn;

        /// <summary>
        /// Zones in the same order as the names put into the cmbPnOutZone boxes. AONo and ZoneNo
        /// are read from here by position.
        /// </summary>
        ZoneData[] m_Zone;

        /// <summary>
        /// The failure path disposes the half-built control and rethrows, so the caller still sees
        /// the original exception.
        /// </summary>
        public EMSeqPtn()
        {
            try
            {
                InitializeComponent();
                SetLang();

                //［シーケンスゾーン・パターン］のナンバリングを作成する
                cmbNum.Items.Clear();
                // Items are shown 1-based while the combo index stays 0-based. Index n selects
                // EMSeqZone[n], so item "1" is slot 0.
                for (int nNum = 0; nNum < SX2000DEF.EMSEQZONEPTN_MAX; nNum++)
                    cmbNum.Items.Add(String.Format("{0}", nNum + 1));

                //Allwaysではフォーカスの移動がランダムなので、ひとつめのものを選択させておき初期値の設定を画面状態に反映させる
                m_bNoUpdate = true;
                // The guard stops cmbNum_SelectedIndexChanged from running DispEMSeqPtn here.
                // InitCtrl has not yet filled cmbSound or the lookup lists, and the phase display
                // reads those lists.
                cmbNum.SelectedIndex = 0;
                m_bNoUpdate = false;

                //処理
                InitCtrl();
                // Runs after InitCtrl so that cmbSound.SelectedIndex and the lookups in
                // DispEMSeqPtnPhase find filled lists.
                DispEMSeqPtn();

                //コピーアンドペイストを表示するか否か
                btnPast.Visible = (CurrentDatas.ReadOnly == false);
                // In read-only mode both clipboard buttons are hidden, so a stored pattern cannot
                // be pasted into the data.
                btnCopy.Visible = (CurrentDatas.ReadOnly == false);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Resets the view to the first pattern. While hidden, the change handler is muted because
        /// OnVisibleChanged redraws everything when the control is shown. While visible, the
        /// handler redraws, but only if the index actually changes; selecting the index already
        /// chosen raises no event.
        /// </summary>
        public void ToTop()
        {
            //最初のインデックスを選択する、（明示的にタブが切替わったときに実行する
            if (Visible == false)
            {
                m_bNoUpdate = true;
            }
            cmbNum.SelectedIndex = 0;
            if (Visible == false)
            {
                m_bNoUpdate = false;
            }
        }

        /// <summary>
        /// 表示言語対応
        /// </summary>
        private void SetLang()
        {
            //シーケンス非常放送パターン
            lbTitle.Text = Language.Current.EMPtn.lbTitle.Text;
            // Each block copies caption and font from the current language tables. The value
            // controls next to a caption reuse that caption's font, so they scale together.
            lbTitle.Font = Language.Current.EMPtn.lbTitle.Font;

            lbNumber.Text = Language.Current.EMPtn.lbNumber.Text;
            lbNumber.Font = Language.Current.EMPtn.lbNumber.Font;
            // The number box and the name box take their caption's font.
            cmbNum.Font = Language.Current.EMPtn.lbNumber.Font;

            lbName.Text = Language.Current.EMPtn.lbName.Text;
            lbName.Font = Language.Current.EMPtn.lbName.Font;
            // The sequence selector takes its caption's font.
            tbName.Font = Language.Current.EMPtn.lbName.Font;

            lbSeq.Text = Language.Current.EMPtn.lbSeq.Text;
            lbSeq.Font = Language.Current.EMPtn.lbSeq.Font;
            cmbSound.Font = Language.Current.EMPtn.lbSeq.Font;

            //非常放送フェーズ１
            grpPhase1.Text = Language.Current.EMSound.grpPhase1.Text;
            grpPhase1.Font = Language.Current.EMSound.grpPhase1.Font;

            lblP1MsgT.Text = Language.Current.EMSound.lblP1MsgT.Text;
            lblP1MsgT.Font = Language.Current.EMSound.lblP1MsgT.Font;
            lblP1Msg.Font = Language.Current.EMSound.lblP1MsgT.Font;
            // The message box and the type box take the message caption's font.
            lblP1Type.Font = Language.Current.EMSound.lblP1MsgT.Font;

            lblP1TimeT.Text = Language.Current.EMSound.lblP1TimeT.Text;
            lblP1TimeT.Font = Language.Current.EMSound.lblP1TimeT.Font;
            // The time box takes the time caption's font.
            lblP1Time.Font = Language.Current.EMSound.lblP1TimeT.Font;

            lblP1Output.Text = Language.Current.EMPtn.lblP1Output.Text;
            lblP1Output.Font = Language.Current.EMPtn.lblP1Output.Font;

            lblP1CtrlOut.Text = Language.Current.EMPtn.lblP1CtrlOut.Text;
            lblP1CtrlOut.Font = Language.Current.EMPtn.lblP1CtrlOut.Font;

            rbP1Zone.Text = Language.Current.EMPtn.RadioZone.Text;
            rbP1Zone.Font = Language.Current.EMPtn.RadioZone.Font;
            rbP1Pattern.Text = Language.Current.EMPtn.RadioPattern.Text;
            rbP1Pattern.Font = Language.Current.EMPtn.RadioPattern.Font;

            cmbP1OutPtn.Font = Language.Current.EMPtn.lblP1Output.Font;
            cmbP1OutZone.Font = Language.Current.EMPtn.lblP1Output.Font;
            // Both target boxes take the output caption's font, and the control-output box takes
            // its caption's font. The phase 2 and phase 3 blocks below repeat this pattern.
            cmbP1CtrlOut.Font = Language.Current.EMPtn.lblP1CtrlOut.Font;

            //非常放送フェーズ２
            grpPhase2.Text = Language.Current.EMSound.grpPhase2.Text;
            grpPhase2.Font = Language.Current.EMSound.grpPhase2.Font;

            lblP2MsgT.Text = Language.Current.EMSound.lblP2MsgT.Text;
            lblP2MsgT.Font = Language.Current.EMSound.lblP2MsgT.Font;
            lblP2Msg.Font = Language.Current.EMSound.lblP2MsgT.Font;
            lblP2Type.Font = Language.Current.EMSound.lblP2MsgT.Font;

            lblP2TimeT.Text = Language.Current.EMSound.lblP2TimeT.Text;
            lblP2TimeT.Font = Language.Current.EMSound.lblP2TimeT.Font;
            lblP2Time.Font = Language.Current.EMSound.lblP2TimeT.Font;

            lblP2Output.Text = Language.Current.EMPtn.lblP2Output.Text;
            lblP2Output.Font = Language.Current.EMPtn.lblP2Output.Font;

            lblP2CtrlOut.Text = Language.Current.EMPtn.lblP2CtrlOut.Text;
            lblP2CtrlOut.Font = Language.Current.EMPtn.lblP2CtrlOut.Font;

            rbP2Zone.Text = Language.Current.EMPtn.RadioZone.Text;
            rbP2Zone.Font = Language.Current.EMPtn.RadioZone.Font;
            rbP2Pattern.Text = Language.Current.EMPtn.RadioPattern.Text;
            rbP2Pattern.Font = Language.Current.EMPtn.RadioPattern.Font;

            cmbP2OutPtn.Font = Language.Current.EMPtn.lblP2Output.Font;
            cmbP2OutZone.Font = Language.Current.EMPtn.lblP2Output.Font;
            cmbP2CtrlOut.Font = Language.Current.EMPtn.lblP2CtrlOut.Font;

            //非常放送フェーズ３
            grpPhase3.Text = Language.Current.EMSound.grpPhase3.Text;
            grpPhase3.Font = Language.Current.EMSound.grpPhase3.Font;

            lblP3MsgT.Text = Language.Current.EMSound.lblP3MsgT.Text;
            lblP3MsgT.Font = Language.Current.EMSound.lblP3MsgT.Font;
            lblP3Msg.Font = Language.Current.EMSound.lblP3MsgT.Font;
            lblP3Type.Font = Language.Current.EMSound.lblP3MsgT.Font;

            lblP3TimeT.Text = Language.Current.EMSound.lblP3TimeT.Text;
            lblP3TimeT.Font = Language.Current.EMSound.lblP3TimeT.Font;
            lblP3Time.Font = Language.Current.EMSound.lblP3TimeT.Font;

            lblP3Output.Text = Language.Current.EMPtn.lblP3Output.Text;
            lblP3Output.Font = Language.Current.EMPtn.lblP3Output.Font;

            lblP3CtrlOut.Text = Language.Current.EMPtn.lblP3CtrlOut.Text;
            lblP3CtrlOut.Font = Language.Current.EMPtn.lblP3CtrlOut.Font;

            rbP3Zone.Text = Language.Current.EMPtn.RadioZone.Text;
            rbP3Zone.Font = Language.Current.EMPtn.RadioZone.Font;
            rbP3Pattern.Text = Language.Current.EMPtn.RadioPattern.Text;
            rbP3Pattern.Font = Language.Current.EMPtn.RadioPattern.Font;

            cmbP3OutPtn.Font = Language.Current.EMPtn.lblP3Output.Font;
            cmbP3OutZone.Font = Language.Current.EMPtn.lblP3Output.Font;
            cmbP3CtrlOut.Font = Language.Current.EMPtn.lblP3CtrlOut.Font;

            //ボタンのラベル
            btnP1toP2.Text = Language.Current.EMPtn.btnP1toP2.Text;
            btnP1toP2.Font = Language.Current.EMPtn.btnP1toP2.Font;
            btnP2toP3.Text = Language.Current.EMPtn.btnP2toP3.Text;
            btnP2toP3.Font = Language.Current.EMPtn.btnP2toP3.Font;

            // The clipboard buttons use the shared Copy and Paste entries rather than this
            // screen's table.
            btnCopy.Text = Language.Current.Comm.Copy.Text;
            btnCopy.Font = Language.Current.Comm.Copy.Font;
            btnPast.Text = Language.Current.Comm.Paste.Text;
            btnPast.Font = Language.Current.Comm.Paste.Font;

        }

        //コントロールの初期化
        private void InitCtrl()
        {
            // Clearing and refilling the combo boxes can raise SelectedIndexChanged. The guard
            // keeps those events from writing into the current pattern.
            m_bNoUpdate = true;

            lblP1Type.Text = "";    lblP2Type.Text = "";   lblP3Type.Text = "";
            lblP1Type.BackColor = m_ColorNone;
            lblP2Type.BackColor = m_ColorNone;
            lblP3Type.BackColor = m_ColorNone;

            lblP1Msg.Text = "";     lblP2Msg.Text = "";     lblP3Msg.Text = "";
            lblP1Time.Text = "";    lblP2Time.Text = "";    lblP3Time.Text = "";

            // The phase groups start disabled. DispEMSeqSound later enables only the phases the
            // selected sound reaches.
            grpPhase1.Enabled = false;
            grpPhase2.Enabled = false;
            grpPhase3.Enabled = false;

            cmbSound.Items.Clear();
            // The index into cmbSound is stored as zonePtn.Sound, and index 0 is treated as "no
            // sound" elsewhere. Sound n maps to EMSeqSound[n - 1].
            ArrayList validArrayList = CurrentDatas.SM.Pattern.EMSeqSound.GetValidStringArrayList(true);
            cmbSound.Items.AddRange(validArrayList.ToArray());

            cmbP1OutPtn.Items.Clear();
            cmbP2OutPtn.Items.Clear();
            cmbP3OutPtn.Items.Clear();
            // The object list used for lookups and the display list used for the items come from
            // the same source with the same flag, so their positions line up.
            m_ZonePtn = CurrentDatas.SM.GetValidZonePtnArrayList(true, EnumListType.Allway);

            validArrayList = CurrentDatas.SM.GetValidZonePtnArrayList(true, EnumListType.Number);
            cmbP1OutPtn.Items.AddRange(validArrayList.ToArray());
            cmbP2OutPtn.Items.AddRange(validArrayList.ToArray());
            cmbP3OutPtn.Items.AddRange(validArrayList.ToArray());

            cmbP1OutZone.Items.Clear();
            cmbP2OutZone.Items.Clear();
            cmbP3OutZone.Items.Clear();
            ZoneData[] validZoneList = CurrentDatas.SM.GetValidZoneList(true);
            // This array is kept so the zone box handler can turn a selected index back into an
            // AONo and ZoneNo pair.
            m_Zone = validZoneList;
            for (int nIndex = 0; nIndex < m_Zone.Length; nIndex++)
            {
                string name = m_Zone[nIndex].Name;
                cmbP1OutZone.Items.Add(name);
                cmbP2OutZone.Items.Add(name);
                cmbP3OutZone.Items.Add(name);
            }

            cmbP1CtrlOut.Items.Clear();
            cmbP2CtrlOut.Items.Clear();
            cmbP3CtrlOut.Items.Clear();
            // The control-output lookup list and the display list are built the same way, with the
            // same flag.
            m_CoutList = CurrentDatas.SM.GetValidCtrlPtnArrayList(true, EnumListType.Allway);
            ArrayList validCtrlPtnArrayList = CurrentDatas.SM.GetValidCtrlPtnArrayList(true, EnumListType.Number);
            cmbP1CtrlOut.Items.AddRange(validCtrlPtnArrayList.ToArray());
            cmbP2CtrlOut.Items.AddRange(validCtrlPtnArrayList.ToArray());
            cmbP3CtrlOut.Items.AddRange(validCtrlPtnArrayList.ToArray());
            
            // The guard is cleared rather than restored, so callers that hold it must set it
            // again.
            m_bNoUpdate = false;
        }

        //データ>コントロール表示
        private void DispEMSeqPtn()
        {
            // The fallback to slot 0 covers the moment cmbNum has no selection.
            m_bNoUpdate = true;

            int nNo = 0;
            if (cmbNum.SelectedIndex != -1) nNo = cmbNum.SelectedIndex;

            PtnEMSeqZone zonePtn = CurrentDatas.SM.Pattern.EMSeqZone[nNo];

            //インディケータ
            this.tbName.Text = zonePtn.Name;
            this.tbName.Enabled = (CurrentDatas.ReadOnly == false);

            // The guard is up here, so this does not run cmbSound_SelectedIndexChanged.
            cmbSound.SelectedIndex = zonePtn.Sound;
            this.cmbSound.Enabled = (CurrentDatas.ReadOnly == false);

            DispEMSeqSound();

            // The guard drops before the phase passes. Each phase pass sets and clears it again on
            // its own.
            m_bNoUpdate = false;

            DispEMSeqPtnPhase(0);
            DispEMSeqPtnPhase(1);
            DispEMSeqPtnPhase(2);
        }

        /// <summary>
        /// 選択中のシーケンス音声の種別・メッセージ・時間を表示し、使用するフェーズだけを有効にする
        /// </summary>
        private void DispEMSeqSound()
        {
            // Example: Sound = 2 uses EMSeqSound[1]. Sound = 0 leaves soundPtn null, and every
            // phase group stays disabled with empty labels.
            int nNo = 0;
            if (cmbNum.SelectedIndex != -1) nNo = cmbNum.SelectedIndex;

            PtnEMSeqZone zonePtn = CurrentDatas.SM.Pattern.EMSeqZone[nNo];
            bool bReadOnly = CurrentDatas.ReadOnly;

            Label[] lblType = { lblP1Type, lblP2Type, lblP3Type };
            Label[] lblMsg = { lblP1Msg, lblP2Msg, lblP3Msg };
            Label[] lblTime = { lblP1Time, lblP2Time, lblP3Time };
            GroupBox[] grpPhase = { grpPhase1, grpPhase2, grpPhase3 };

            PtnEMSeqSound soundPtn = null;
            if (zonePtn.Sound != 0)
            {
                soundPtn = CurrentDatas.SM.Pattern.EMSeqSound[(zonePtn.Sound - 1)];
            }

            // A phase is used when every earlier phase has a time; a time of 0 means the phase
            // before it runs on without end.
            bool bUse = (soundPtn != null);
            // Example with phase times 5 and 0. Phase 1 is enabled and shows 5. Phase 2 is enabled
            // and shows the continue text because its time is 0, and bUse becomes false. Phase 3
            // is cleared and disabled. In read-only mode every group is disabled whatever bUse is.
            for (int nPhase = 0; nPhase < 3; nPhase++)
            {
                lblType[nPhase].Text = "";
                lblType[nPhase].BackColor = m_ColorNone;
                lblMsg[nPhase].Text = "";
                lblTime[nPhase].Text = "";
                grpPhase[nPhase].Enabled = bUse && !bReadOnly;

                if (bUse)
                {
                    int nEvMsg = soundPtn.get_EvMsg(nPhase);
                    // Message numbers are 1-based positions in Config.EvMsg. A value of 0, or one
                    // past the end of the list, leaves the message and type empty.
                    if (0 < nEvMsg && nEvMsg <= CurrentDatas.SM.Config.EvMsg.Count)
                    {
                        EvMessage msg = CurrentDatas.SM.Config.EvMsg[nEvMsg - 1];
                        // Example: message 7 with text "abc" shows as "007: abc".
                        lblMsg[nPhase].Text = String.Format("{0:d3}: {1}", nEvMsg, msg.Msg);   // 音声パターン画面の一覧と同じ表記
                        // Only alert and evacuation messages get a type caption and colour. Any
                        // other type leaves the cleared white label.
                        if (msg.Type == EnumEvType.Alart)
                        {
                            lblType[nPhase].Text = Language.Current.SMUnit.get_cmbEvList(1).Text;
                            lblType[nPhase].BackColor = m_ColorAlart;
                        }
                        else if (msg.Type == EnumEvType.Evacuation)
                        {
                            lblType[nPhase].Text = Language.Current.SMUnit.get_cmbEvList(2).Text;
                            lblType[nPhase].BackColor = m_ColorEvac;
                        }
                    }

                    // The last phase has no time; it always runs on.
                    int nTime = (nPhase < 2) ? soundPtn[nPhase] : 0;
                    // A time of 0 shows the continue caption instead of a number. In the same step
                    // it stops every later phase from being enabled.
                    lblTime[nPhase].Text = (nTime == 0) ? Language.Current.EMSound.cmbContinue.Text : String.Format("{0}", nTime);
                    bUse = (nTime != 0);
                }
            }
            // 「フェーズｎに同じ」は写し先のフェーズが使われる時だけ
            btnP1toP2.Enabled = grpPhase2.Enabled;
            btnP2toP3.Enabled = grpPhase3.Enabled;
        }

        /// <summary>
        /// Makes one phase's radio buttons and combo boxes match the stored pattern. nPhase is 0, 1
        /// or 2, and any other value falls to the phase 1 controls.
        /// </summary>
        private void DispEMSeqPtnPhase(int nPhase)
        {
            m_bNoUpdate = true;

            int nNo = 0;
            if (cmbNum.SelectedIndex != -1) nNo = cmbNum.SelectedIndex;

            PtnEMSeqZone zonePtn = CurrentDatas.SM.Pattern.EMSeqZone[nNo];

            PtnEMSeqSound soundPtn = null;
            bool bEnable = false;

            //EMSeqZoneから有効なサウンドを取得する
            if (zonePtn.Sound > 0)
            {
                soundPtn = CurrentDatas.SM.Pattern.EMSeqSound[(zonePtn.Sound - 1)];

                // bEnable ends up holding whether the last phase checked has a message number. The
                // loop stops at the first phase whose time is 0, so for nPhase 2 with a phase 2
                // time of 0, the result comes from phase 2's message, not phase 3's.
                for (int nIndexPhase = 0; nIndexPhase <= nPhase; nIndexPhase++)
                {
                    if (soundPtn.get_EvMsg(nIndexPhase) == 0)
                    {
                        bEnable = false;
                    }
                    else
                    {
                        bEnable = true;
                    }

                    //フェーズは１～３で構成されているが、各フェーズは継続時間が「３秒x回数」で設定されるため連続していない
                    //途切れ途切れの中間フェーズの継続時間（PhaseTime）が０になっている事も考えて、継続する処理と途切れた所で終わる処理を書くようになっている。
                    //現在のフェーズが０を指定（途切れた）の時終了する。

                    if (soundPtn[nIndexPhase] == 0) break;
                }
            }

            //有効フェーズデータが途切れ途切れの場合「ゾーン出力／パターン出力」「出力選択」を無効にしておく


            RadioButton rbPattern;
            RadioButton rbZone;
            ComboBox OutPtn;
            ComboBox OutZone;
            ComboBox CtrlOut;

            switch (nPhase)
            {
                // The default case covers phase 0 and any unexpected value.
                default:
                    OutPtn = cmbP1OutPtn;
                    OutZone = cmbP1OutZone;
                    CtrlOut = cmbP1CtrlOut;
                    rbPattern = rbP1Pattern;
                    rbZone = rbP1Zone;
                    break;

                case 1:
                    OutPtn = cmbP2OutPtn;
                    OutZone = cmbP2OutZone;
                    CtrlOut = cmbP2CtrlOut;
                    rbPattern = rbP2Pattern;
                    rbZone = rbP2Zone;
                    break;

                case 2:
                    OutPtn = cmbP3OutPtn;
                    OutZone = cmbP3OutZone;
                    CtrlOut = cmbP3CtrlOut;
                    rbPattern = rbP3Pattern;
                    rbZone = rbP3Zone;
                    break;
            }

            //出力先を「ゾーン出力／パターン出力」を選択
            if (zonePtn.get_Kind(nPhase) == EnumZoneSelect.Pattern)
            {
                //Patternを意味する
                if ((rbPattern.Checked) != true) rbPattern.Checked = true;
            }
            else
            {
                //Zoneを意味する
                if ((rbZone.Checked) != true) rbZone.Checked = true;
            }

            //有効チェックで無効にしておく
            rbZone.Enabled = bEnable;
            // Both radio buttons follow bEnable. The enclosing group box, enabled or not by
            // DispEMSeqSound, also limits what can be used.
            rbPattern.Enabled = bEnable;

            int nSelectIndex = 0;

            if (zonePtn.get_Kind(nPhase) == EnumZoneSelect.Pattern)
            {
                // The pattern box and the zone box share one position in each group, so hiding the
                // other one leaves only the box for the current kind on screen.
                if ((OutPtn.Visible) != true) OutPtn.Visible = true;
                OutPtn.Enabled = bEnable;

                nSelectIndex = 0;
                short nPattern = zonePtn.get_Pattern(nPhase);

                // The loop does not break, so if two entries share the number, the last one wins.
                // No match keeps index 0.
                for (int nIndex = 0; nIndex < m_ZonePtn.Count; nIndex++)
                {
                    if (nPattern == ((PtnZone)m_ZonePtn[nIndex]).No)
                    {
                        nSelectIndex = nIndex;
                    }
                }

                OutPtn.SelectedIndex = nSelectIndex;

                OutZone.Visible = false;
            }
            else
            {
                if ((OutZone.Visible) != true) OutZone.Visible = true;

                OutZone.Enabled = bEnable;

                nSelectIndex = 0;
                byte nAono = zonePtn.get_AO(nPhase);
                byte nZone = zonePtn.get_Zone(nPhase);                

                // A zone matches only when both the amplifier number and the zone number agree.
                // The first match stops the search, and no match keeps index 0.
                for (int nIndex = 0; nIndex < m_Zone.Length; nIndex++)
                {
                    ZoneData zone = m_Zone[nIndex];

                    if (nAono == zone.AONo)
                    {
                        zone = m_Zone[nIndex];

                        if (nZone == zone.ZoneNo)
                        {
                            nSelectIndex = nIndex;
                            break;
                        }
                    }
                }

                // The index is set only when it differs, so no SelectedIndexChanged is raised when
                // the selection is already correct.
                if (nSelectIndex != OutZone.SelectedIndex) OutZone.SelectedIndex = nSelectIndex;

                OutPtn.Visible = false;
            }

            //制御出力パターン
            nSelectIndex = 0;
            // The indexer on the zone pattern holds the phase's control-output pattern number. It
            // is looked up in m_CoutList by No, falling back to index 0.
            short nCtrlOut = zonePtn[nPhase];

            for (int nIndex = 0; nIndex < m_CoutList.Count; nIndex++)
            {
                if (nCtrlOut == ((PtnCtrlOutput)m_CoutList[nIndex]).No)
                {
                    nSelectIndex = nIndex;
                }
            }

            CtrlOut.SelectedIndex = nSelectIndex;

            //Phaseと存在チェック
            //フェーズの途切れ途切れを考慮して初期値を設定する
            if (nPhase == 0)
            {
                // Phase 1's control output is enabled whenever a sound is set, even if phase 1 has
                // no message.
                if (soundPtn != null)
                {
                    CtrlOut.Enabled = true;
                }
                else
                {
                    CtrlOut.Enabled = bEnable;
                }
            }
            else if (nPhase == 1)
            {
                //Phaseが途中？
                if (soundPtn != null)
                {
                    // When a sound is set but phase 1's time is 0, the Enabled state is left as it
                    // was. The disabled phase group still covers it.
                    if (soundPtn[0] != 0)
                    {
                        CtrlOut.Enabled = true;
                    }
                }
                else
                {
                    CtrlOut.Enabled = bEnable;
                }
            }
            else if (nPhase == 2)
            {
                //Phaseが途中？
                if (soundPtn != null)
                {
                    if (soundPtn[1] != 0)
                    {
                        CtrlOut.Enabled = true;
                    }
                }
                else
                {
                    CtrlOut.Enabled = bEnable;
                }
            }
            else
            {
                CtrlOut.Enabled = bEnable;
            }

            m_bNoUpdate = false;
        }

        /// <summary>
        /// Returns false only when the current pattern fails IsValid and the user answers No. A
        /// valid pattern, or a Yes answer, returns true.
        /// </summary>
        private bool ConfirmIfInvalid()
        {
            int nNo = 0;
            if (cmbNum.SelectedIndex != -1) nNo = cmbNum.SelectedIndex;

            if ((CurrentDatas.SM.Pattern.EMSeqZone[nNo].IsValid()) == false)
            {
                if (MessageBox.Show(Language.Current.Msg[12].Text, Language.Current.Msg.DlgTitleMain.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false; //いいえがクリックされたとき
                }
            }

            return true;
        }

        private void DispCopyButton()
        {
            // Paste is possible only after Copy has filled CopyEMPattern. The grey text mirrors
            // the disabled state on the custom button.
            if (CurrentDatas.CopyEMPattern == null)
            {
                btnPast.Enabled = false;
                btnPast.ForeColor = Color.DarkGray;
            }
            else
            {
                btnPast.Enabled = true;
                btnPast.ForeColor = SystemColors.ControlText;
            }
        }

        //Visibleが変わった時処理実施
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Each time the control is shown, the language, all choice lists and the display are
            // rebuilt from CurrentDatas, so lists changed on other screens are picked up. The
            // order matters because the display pass reads the lists InitCtrl fills.
            if (Visible == true)
            {
                SetLang();

                InitCtrl();

                DispEMSeqPtn();

                DispCopyButton();
            }

            base.OnVisibleChanged(e);
        }

        #region 番号コンボボックスと矢印ボタン等

        //シーケンス非常放送パターン コンボボックス
        private void cmbNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during programmatic selection, for example in the constructor and in ToTop
            // while hidden.
            if (m_bNoUpdate == true) return;

            DispEMSeqPtn();
        }

        //番号 下ボタン
        private void btnNumDown_Click(object sender, EventArgs e)
        {
            // Stops at the first slot. Setting a new index runs cmbNum_SelectedIndexChanged, which
            // redraws.
            if (cmbNum.SelectedIndex > 0)
            {
                cmbNum.SelectedIndex = cmbNum.SelectedIndex - 1;
            }
        }

        //番号 上ボタン
        private void btnNumUp_Click(object sender, EventArgs e)
        {
            //パターンの数だけ
            if (cmbNum.SelectedIndex + 1 < SX2000DEF.EMSEQZONEPTN_MAX)
            {
                // Example: with index 3 this selects index 4, as long as 4 is below
                // EMSEQZONEPTN_MAX. The last slot does nothing.
                cmbNum.SelectedIndex = cmbNum.SelectedIndex + 1;
            }
        }

        #endregion

        #region シーケンス非常放送パターンの値を変えた場合処理を実施する

        //シーケンス非常放送パターン NAME
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            if (m_bNoUpdate == true) return;

            // Writes on every keystroke. This path takes SelectedIndex as is, with no fallback to
            // slot 0 as in the other handlers.
            int nNo = cmbNum.SelectedIndex;
            CurrentDatas.SM.Pattern.EMSeqZone[nNo].Name = tbName.Text;
        }

        //シーケンス非常放送パターン 音声選択
        private void cmbSound_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bNoUpdate == true) return;

            int nNo = 0;
            if (cmbNum.SelectedIndex != -1) nNo = cmbNum.SelectedIndex;

            // The old value is kept so a rejected change can be rolled back.
            byte nOldSound = CurrentDatas.SM.Pattern.EMSeqZone[nNo].Sound;
            // Writes first, then redraws, so IsValid and the screen both see the new sound before
            // the user is asked.
            CurrentDatas.SM.Pattern.EMSeqZone[nNo].Sound = (byte)cmbSound.SelectedIndex;

            //チェックルーチン
            DispEMSeqPtn();
            if (ConfirmIfInvalid() == false)
            {
                // The guard is already down here, so this assignment runs this handler again. That
                // writes the old sound back, redraws, and checks validity once more. If the old
                // pattern is also invalid, the question is asked again.
                cmbSound.SelectedIndex = nOldSound;
            }
        }

        //ラジオボタン(Zone/Pattern)
        private void rbZone_CheckedChanged(object sender, EventArgs e)
        {
            // Only the Zone radio buttons are wired to this handler. Because the two radio buttons
            // in a group exclude each other, switching either way raises it exactly once. The kind
            // is Pattern unless the Zone button is now checked.
            if (m_bNoUpdate == true) return;

            int nNo = 0;
            if (cmbNum.SelectedIndex != -1) nNo = cmbNum.SelectedIndex;

            PtnEMSeqZone zonePtn = CurrentDatas.SM.Pattern.EMSeqZone[nNo];

            int nPhase = 0;
            EnumZoneSelect enumSelect = EnumZoneSelect.Pattern;

            if ((sender.Equals(rbP1Zone)) || (sender.Equals(rbP1Pattern)))
            {
                nPhase = 0;
                if (rbP1Zone.Checked == true)
                {
                    enumSelect = EnumZoneSelect.Zone;
                }
            }

            if ((sender.Equals(rbP2Zone)) || (sender.Equals(rbP2Pattern)))
            {
                nPhase = 1;
                if (rbP2Zone.Checked == true)
                {
                    enumSelect = EnumZoneSelect.Zone;
                }
            }

            if ((sender.Equals(rbP3Zone)) || (sender.Equals(rbP3Pattern)))
            {
                nPhase = 2;
                if (rbP3Zone.Checked == true)
                {
                    enumSelect = EnumZoneSelect.Zone;
                }
            }

            // Stores the new kind and then redraws the phase. The redraw shows the box for that
            // kind and selects the stored pattern or zone value.
            zonePtn.set_Kind(nPhase, enumSelect);

            DispEMSeqPtnPhase(nPhase);
        }

        //出力先コンボボックス選択(Zone/Pattern)
        private void cmbOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both the zone box and the pattern box of each phase use this handler. The stored
            // kind decides how the selected index is read.
            if (m_bNoUpdate == true) return;

            int nNo = 0;
            if (cmbNum.SelectedIndex != -1) nNo = cmbNum.SelectedIndex;

            PtnEMSeqZone zonePtn = CurrentDatas.SM.Pattern.EMSeqZone[nNo];

            int nPhase = 0;

            if ((sender.Equals(cmbP1OutZone)) || (sender.Equals(cmbP1OutPtn)))
            {
                nPhase = 0;
            }
            if ((sender.Equals(cmbP2OutZone)) || (sender.Equals(cmbP2OutPtn)))
            {
                nPhase = 1;
            }
            if ((sender.Equals(cmbP3OutZone)) || (sender.Equals(cmbP3OutPtn)))
            {
                nPhase = 2;
            }

            int nSelectIndex = (sender as ComboBox).SelectedIndex;

            if (zonePtn.get_Kind(nPhase) == EnumZoneSelect.Zone)
            {
                // In zone mode, index 0 stores amplifier 0 and zone 0 instead of reading
                // m_Zone[0]. Any other index copies that zone's AONo and ZoneNo.
                if (nSelectIndex == 0)
                {
                    zonePtn.set_AO(nPhase, 0);
                    zonePtn.set_Zone(nPhase, 0);
                }
                else
                {
                    ZoneData zone = m_Zone[nSelectIndex];
                    zonePtn.set_AO(nPhase, zone.AONo);
                    zonePtn.set_Zone(nPhase, zone.ZoneNo);
                }
            }
            else
            {
                // In pattern mode the index is looked up in m_ZonePtn and the pattern's number is
                // stored.
                zonePtn.set_Pattern(nPhase, (short)((PtnZone)m_ZonePtn[nSelectIndex]).No);
            }

            DispEMSeqPtnPhase(nPhase);
        }

        //制御出力パターン
        private void cmbCtrlOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bNoUpdate == true) return;

            int nNo = 0;
            if (cmbNum.SelectedIndex != -1) nNo = cmbNum.SelectedIndex;

            PtnEMSeqZone zonePtn = CurrentDatas.SM.Pattern.EMSeqZone[nNo];

            int nPhase = 0;

            if ((sender.Equals(cmbP1CtrlOut)))
            {
                nPhase = 0;
            }
            if ((sender.Equals(cmbP2CtrlOut)))
            {
                nPhase = 1;
            }
            if ((sender.Equals(cmbP3CtrlOut)))
            {
                nPhase = 2;
            }

            int nSelectIndex = (sender as ComboBox).SelectedIndex;
            // Stores the number of the control-output pattern at the chosen position. The redraw
            // that follows selects it again by number.
            zonePtn[nPhase] = (short)((PtnCtrlOutput)m_CoutList[nSelectIndex]).No;

            DispEMSeqPtnPhase(nPhase);
        }

        #endregion

        //フェーズ１の設定画面の値をフェーズ２にコピーする
        private void btnP1toP2_Click(object sender, EventArgs e)
        {
            // Copies phase 1's kind, amplifier, zone, pattern and control output into phase 2,
            // then redraws only phase 2. The sound is per pattern, not per phase, and is not
            // touched.
            int nNo = 0;
            if (cmbNum.SelectedIndex != -1) nNo = cmbNum.SelectedIndex;
            PtnEMSeqZone zonePtn = CurrentDatas.SM.Pattern.EMSeqZone[nNo];

            zonePtn.set_Kind(1, zonePtn.get_Kind(0));
            zonePtn.set_AO(1, zonePtn.get_AO(0));
            zonePtn.set_Zone(1, zonePtn.get_Zone(0));
            zonePtn.set_Pattern(1, zonePtn.get_Pattern(0));
            zonePtn[1] = zonePtn[0];

            DispEMSeqPtnPhase(1);
        }

        //フェーズ２の設定画面の値をフェーズ３にコピーする
        private void btnP2toP3_Click(object sender, EventArgs e)
        {
            // Same as the phase 1 to 2 copy, from phase 2 into phase 3.
            int nNo = 0;
            if (cmbNum.SelectedIndex != -1) nNo = cmbNum.SelectedIndex;

            PtnEMSeqZone zonePtn = CurrentDatas.SM.Pattern.EMSeqZone[nNo];

            zonePtn.set_Kind(2, zonePtn.get_Kind(1));
            zonePtn.set_AO(2, zonePtn.get_AO(1));
            zonePtn.set_Zone(2, zonePtn.get_Zone(1));
            zonePtn.set_Pattern(2, zonePtn.get_Pattern(1));
            zonePtn[2] = zonePtn[1];

            DispEMSeqPtnPhase(2);
        }

        //貼り付けボタン
        private void btnPast_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click acts. The button is disabled while the clipboard is empty and
            // hidden in read-only mode, so a pattern is always present when this runs from a
            // click.
            if (e.Button == MouseButtons.Left)
            {
                int nNo = 0;
                if (cmbNum.SelectedIndex != -1) nNo = cmbNum.SelectedIndex;
                CurrentDatas.SM.Pattern.EMSeqZone[nNo].Copy(CurrentDatas.CopyEMPattern);

                // A full redraw follows, because the pasted pattern can change the name, sound and
                // all three phases.
                DispEMSeqPtn();
            }
        }

        //コピーボタン
        private void btnCopy_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int nNo = 0;
                if (cmbNum.SelectedIndex != -1) nNo = cmbNum.SelectedIndex;
                PtnEMSeqZone Target = CurrentDatas.SM.Pattern.EMSeqZone[nNo];

                // The shared clipboard is cleared before a clone of the current pattern is stored.
                // Then the paste button is enabled through DispCopyButton.
                CurrentDatas.CopyClear();
                CurrentDatas.CopyEMPattern = Target.Clone();

                DispCopyButton();
            }
        }

        //非常放送シナリオ NAME LABEL
        private void tbName_Leave(object sender, EventArgs e)
        {
            // On leaving the box, the text is reloaded from the stored name with the guard up, so
            // the box shows the data's value without a write back.
            int nNo = 0;
            if (cmbNum.SelectedIndex != -1) nNo = cmbNum.SelectedIndex;
            PtnEMSeqZone ptn = CurrentDatas.SM.Pattern.EMSeqZone[nNo];

            //パターン名称を確認させる
            m_bNoUpdate = true;
            tbName.Text = ptn.Name;
            m_bNoUpdate = false;

        }

        private void lblP2TimeT_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer's component container and then the base control. base.Dispose runs
        /// even if releasing the container throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
        }


    }
}
