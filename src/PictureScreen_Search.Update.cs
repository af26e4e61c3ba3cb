/*
 * Releases and reloads pictures when the selection changes, and counts once how many picture
 * fields are set. UpdatePictureResource turns currentlySelectedPictureIndex into a position in
 * pictures through SlotIndex. It disposes and clears that entry, then calls InitializeMediaLibrary
 * and forces a garbage collection. Update always passes the frame to the base screen. Only while
 * IsActive does it run a one-time count of picture001 to picture250 into totalnumber, guarded by
 * isinitialized. UnloadContent releases everything loaded through content, and the count reflects
 * whichever picture fields were set before the first active frame.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace ZuneTools
{
    internal partial class PictureScreen_Search : GameScreen
    {
        #region Loading
        // Unload graphics content used by the game
        public override void UnloadContent()
        {
            // Unload releases every asset loaded through this ContentManager at once. Any field
            // still holding one of those assets must not be drawn or used after this call.
            content.Unload();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Swaps the resource of the selected slot. The picture currently held at
        /// currentlySelectedPictureIndex is released first, then the media library is reloaded so
        /// the slot can be filled again. Nothing happens while no result is selected.
        /// </summary>
        private void UpdatePictureResource()
        {
            // The position in pictures of the selected result, -1 for none; looked up once.
            int slot = SlotIndex(currentlySelectedPictureIndex);

            // An empty slot is left as it is, because calling Dispose through a null reference
            // would throw. Only a filled slot is disposed and cleared.
            if (slot > -1 && pictures[slot] != null)
            {
                //cleanup
                pictures[slot].Dispose();
                // The slot is cleared right after Dispose so it never keeps pointing at a disposed
                // object, and so the null test below treats it as empty. Dispose must come first,
                // because once the field is cleared the object can no longer be reached here to
                // release it.
                pictures[slot] = null;
            }

            // The test is kept apart from the first block because that block also needs a filled
            // entry, while the reload only needs a valid position. Any negative result from
            // SlotIndex counts as no selection, not just -1. For example, a slot of -1 or -5 skips
            // both blocks, so there is no dispose, no reload and no collection. A slot of 3 that
            // is already empty skips the dispose but still reaches the reload. A slot of 3 holding
            // a picture goes through both blocks in order.
            if (slot > -1)
            {
                // After the block above, the slot is always null at this point, so the library is
                // reloaded whenever this branch is reached. That happens both when the slot held a
                // picture that was just disposed and when it was already empty.
                if (pictures[slot] == null)
                {
                    // The reload runs only after the old picture in this slot has been disposed
                    // and the slot cleared. The old resource is therefore already released when
                    // the library is loaded again.
                    InitializeMediaLibrary();
                    // GC.Collect forces a full collection of all generations and returns only when
                    // it has finished. Memory dropped by the dispose above and by the reload is
                    // therefore reclaimed here, on a selection change, rather than at some later
                    // point. Every selection change pays the time of a full collection.
                    GC.Collect();
                }
            }
        }

        // This method checks the GameScreen.IsActive property, so the game will
        // stop updating when the pause menu is active, or if you tab away to a different application.
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update runs on every frame, before the IsActive check and whatever its
            // result. The base class therefore still sees frames in which this screen is covered
            // or has lost focus.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // When IsActive is false the count is put off, not skipped. isinitialized stays false,
            // so the block runs on the first later frame on which the screen is active. For
            // example, if the screen is covered for its first three frames, the fields are counted
            // on the fourth. Any picture fields set or cleared in those three frames are reflected
            // in the count.
            if (IsActive)
            {
                // The flag makes the 250 checks below run once instead of on every frame. Nothing
                // in this method clears it, so after the first frame on which the screen is active
                // the count is not taken again. totalnumber keeps describing the slots as they
                // were on that frame, even if pictures are loaded or released later.
                if (isinitialized == false)
                {
                    
                    // totalnumber is only ever added to in this block and is not reset here, so it
                    // holds the number of filled slots only if it is zero when the block starts. A
                    // value left over from earlier carries into the result. Each of the fields
                    // picture001 to picture250 adds one when it is not null, so a count that
                    // starts at zero ends between 0 and 250. For example, with picture001 and
                    // picture003 set and picture002 and every other field null, totalnumber ends
                    // at 2, not 3. The result is how many slots are filled, not the number of the
                    // highest filled slot, so it cannot be used to find where the filled slots
                    // end.
                    if (picture001 != null)
                    {
                        // Each increment adds exactly one, whichever field was tested. The fields
                        // do not depend on one another, so the order of the checks never changes
                        // the final value, only the value partway through.
                        totalnumber++;
                    }
                    // Every check is a separate if, not an else-if. A filled picture001 therefore
                    // does not stop the later checks, and all 250 fields are always tested on the
                    // counting frame.
                    if (picture002 != null)
                    {
                        // The block only reads each field and changes nothing but totalnumber. It
                        // loads, disposes and clears no picture, so counting leaves every picture
                        // field exactly as it found it.
                        totalnumber++;
                    }
                    // The test compares the reference with null and nothing more. A field that
                    // still holds an object whose Dispose has already run counts as filled,
                    // because Dispose does not clear the field that refers to the object. Only a
                    // field set to null is left out of the count.
                    if (picture003 != null)
                    {
                        totalnumber++;
                    }
                    if (picture004 != null)
                    {
                        totalnumber++;
                    }
                    if (picture005 != null)
                    {
                        totalnumber++;
                    }
                    if (picture006 != null)
                    {
                        totalnumber++;
                    }
                    if (picture007 != null)
                    {
                        // The tests run one after another within this single call, with no await
                        // or yield between them. The count is built and completed in the same
                        // Update call that started it.
                        totalnumber++;
                    }
                    if (picture008 != null)
                    {
                        totalnumber++;
                    }
                    if (picture009 != null)
                    {
                        totalnumber++;
                    }
                    if (picture010 != null)
                    {
                        totalnumber++;
                    }
                    if (picture011 != null)
                    {
                        totalnumber++;
                    }
                    if (picture012 != null)
                    {
                        totalnumber++;
                    }
                    if (picture013 != null)
                    {
                        totalnumber++;
                    }
                    if (picture014 != null)
                    {
                        totalnumber++;
                    }
                    if (picture015 != null)
                    {
                        totalnumber++;
                    }
                    if (picture016 != null)
                    {
                        totalnumber++;
                    }
                    if (picture017 != null)
                    {
                        totalnumber++;
                    }
                    if (picture018 != null)
                    {
                        totalnumber++;
                    }
                    if (picture019 != null)
                    {
                        totalnumber++;
                    }
                    if (picture020 != null)
                    {
                        totalnumber++;
                    }
                    if (picture021 != null)
                    {
                        totalnumber++;
                    }
                    if (picture022 != null)
                    {
                        totalnumber++;
                    }
                    if (picture023 != null)
                    {
                        totalnumber++;
                    }
                    if (picture024 != null)
                    {
                        totalnumber++;
                    }
                    if (picture025 != null)
                    {
                        totalnumber++;
                    }
                    if (picture026 != null)
                    {
                        totalnumber++;
                    }
                    if (picture027 != null)
                    {
                        totalnumber++;
                    }
                    if (picture028 != null)
                    {
                        totalnumber++;
                    }
                    if (picture029 != null)
                    {
                        totalnumber++;
                    }
                    if (picture030 != null)
                    {
                        totalnumber++;
                    }
                    if (picture031 != null)
                    {
                        totalnumber++;
                    }
                    if (picture032 != null)
                    {
                        totalnumber++;
                    }
                    if (picture033 != null)
                    {
                        totalnumber++;
                    }
                    if (picture034 != null)
                    {
                        totalnumber++;
                    }
                    if (picture035 != null)
                    {
                        totalnumber++;
                    }
                    if (picture036 != null)
                    {
                        totalnumber++;
                    }
                    if (picture037 != null)
                    {
                        totalnumber++;
                    }
                    if (picture038 != null)
                    {
                        totalnumber++;
                    }
                    // The count uses the named fields directly and never touches pictures or
                    // SlotIndex. Disposing and clearing an entry of pictures in
                    // UpdatePictureResource leaves this count unchanged, unless the same object is
                    // also reachable through one of these fields and that field is set to null.
                    if (picture039 != null)
                    {
                        totalnumber++;
                    }
                    if (picture040 != null)
                    {
                        totalnumber++;
                    }
                    if (picture041 != null)
                    {
                        totalnumber++;
                    }
                    if (picture042 != null)
                    {
                        totalnumber++;
                    }
                    if (picture043 != null)
                    {
                        totalnumber++;
                    }
                    if (picture044 != null)
                    {
                        totalnumber++;
                    }
                    if (picture045 != null)
                    {
                        totalnumber++;
                    }
                    if (picture046 != null)
                    {
                        totalnumber++;
                    }
                    if (picture047 != null)
                    {
                        totalnumber++;
                    }
                    if (picture048 != null)
                    {
                        totalnumber++;
                    }
                    if (picture049 != null)
                    {
                        totalnumber++;
                    }
                    if (picture050 != null)
                    {
                        totalnumber++;
                    }
                    if (picture051 != null)
                    {
                        totalnumber++;
                    }
                    if (picture052 != null)
                    {
                        totalnumber++;
                    }
                    if (picture053 != null)
                    {
                        totalnumber++;
                    }
                    if (picture054 != null)
                    {
                        totalnumber++;
                    }
                    if (picture055 != null)
                    {
                        totalnumber++;
                    }
                    if (picture056 != null)
                    {
                        totalnumber++;
                    }
                    if (picture057 != null)
                    {
                        totalnumber++;
                    }
                    if (picture058 != null)
                    {
                        totalnumber++;
                    }
                    if (picture059 != null)
                    {
                        totalnumber++;
                    }
                    if (picture060 != null)
                    {
                        totalnumber++;
                    }
                    if (picture061 != null)
                    {
                        totalnumber++;
                    }
                    if (picture062 != null)
                    {
                        totalnumber++;
                    }
                    if (picture063 != null)
                    {
                        totalnumber++;
                    }
                    if (picture064 != null)
                    {
                        totalnumber++;
                    }
                    if (picture065 != null)
                    {
                        totalnumber++;
                    }
                    if (picture066 != null)
                    {
                        totalnumber++;
                    }
                    if (picture067 != null)
                    {
                        totalnumber++;
                    }
                    if (picture068 != null)
                    {
                        totalnumber++;
                    }
                    if (picture069 != null)
                    {
                        totalnumber++;
                    }

                    // Counting continues in numeric order from picture069. The blank line above is
                    // layout only and does not break the sequence. Starting from zero with every
                    // field up to picture069 filled, the count is 69 when this check begins and 70
                    // after it if picture070 is set.
                    if (picture070 != null)
                    {
                        totalnumber++;
                    }
                    if (picture071 != null)
                    {
                        totalnumber++;
                    }
                    if (picture072 != null)
                    {
                        totalnumber++;
                    }
                    if (picture073 != null)
                    {
                        totalnumber++;
                    }
                    if (picture074 != null)
                    {
                        totalnumber++;
                    }
                    if (picture075 != null)
                    {
                        totalnumber++;
                    }
                    if (picture076 != null)
                    {
                        totalnumber++;
                    }
                    if (picture077 != null)
                    {
                        totalnumber++;
                    }
                    if (picture078 != null)
                    {
                        totalnumber++;
                    }
                    if (picture079 != null)
                    {
                        totalnumber++;
                    }
                    if (picture080 != null)
                    {
                        totalnumber++;
                    }
                    if (picture081 != null)
                    {
                        totalnumber++;
                    }
                    if (picture082 != null)
                    {
                        totalnumber++;
                    }
                    if (picture083 != null)
                    {
                        totalnumber++;
                    }
                    if (picture084 != null)
                    {
                        totalnumber++;
                    }
                    if (picture085 != null)
                    {
                        totalnumber++;
                    }
                    if (picture086 != null)
                    {
                        totalnumber++;
                    }
                    if (picture087 != null)
                    {
                        totalnumber++;
                    }
                    if (picture088 != null)
                    {
                        totalnumber++;
                    }
                    if (picture089 != null)
                    {
                        totalnumber++;
                    }
                    if (picture090 != null)
                    {
                        totalnumber++;
                    }
                    if (picture091 != null)
                    {
                        totalnumber++;
                    }
                    if (picture092 != null)
                    {
                        totalnumber++;
                    }
                    if (picture093 != null)
                    {
                        totalnumber++;
                    }
                    if (picture094 != null)
                    {
                        totalnumber++;
                    }
                    if (picture095 != null)
                    {
                        totalnumber++;
                    }
                    if (picture096 != null)
                    {
                        totalnumber++;
                    }
                    if (picture097 != null)
                    {
                        totalnumber++;
                    }
                    if (picture098 != null)
                    {
                        totalnumber++;
                    }
                    if (picture099 != null)
                    {
                        totalnumber++;
                    }
                    
                    // Worked example. With picture001 to picture100 all filled and every later
                    // field null, a count that starts at zero reaches 100 after this check. The
                    // 150 checks that follow leave it at 100.
                    if (picture100 != null)
                    {
                        totalnumber++;
                    }
                    if (picture101 != null)
                    {
                        totalnumber++;
                    }
                    if (picture102 != null)
                    {
                        totalnumber++;
                    }
                    if (picture103 != null)
                    {
                        totalnumber++;
                    }
                    if (picture104 != null)
                    {
                        totalnumber++;
                    }
                    if (picture105 != null)
                    {
                        totalnumber++;
                    }
                    if (picture106 != null)
                    {
                        totalnumber++;
                    }
                    if (picture107 != null)
                    {
                        totalnumber++;
                    }
                    if (picture108 != null)
                    {
                        totalnumber++;
                    }
                    if (picture109 != null)
                    {
                        totalnumber++;
                    }
                    if (picture110 != null)
                    {
                        totalnumber++;
                    }
                    if (picture111 != null)
                    {
                        totalnumber++;
                    }
                    if (picture112 != null)
                    {
                        totalnumber++;
                    }
                    if (picture113 != null)
                    {
                        totalnumber++;
                    }
                    if (picture114 != null)
                    {
                        totalnumber++;
                    }
                    if (picture115 != null)
                    {
                        totalnumber++;
                    }
                    if (picture116 != null)
                    {
                        totalnumber++;
                    }
                    if (picture117 != null)
                    {
                        totalnumber++;
                    }
                    if (picture118 != null)
                    {
                        totalnumber++;
                    }
                    if (picture119 != null)
                    {
                        totalnumber++;
                    }
                    if (picture120 != null)
                    {
                        totalnumber++;
                    }
                    if (picture121 != null)
                    {
                        totalnumber++;
                    }
                    if (picture122 != null)
                    {
                        totalnumber++;
                    }
                    if (picture123 != null)
                    {
                        totalnumber++;
                    }
                    if (picture124 != null)
                    {
                        totalnumber++;
                    }
                    if (picture125 != null)
                    {
                        totalnumber++;
                    }
                    if (picture126 != null)
                    {
                        totalnumber++;
                    }
                    if (picture127 != null)
                    {
                        totalnumber++;
                    }
                    if (picture128 != null)
                    {
                        totalnumber++;
                    }
                    if (picture129 != null)
                    {
                        totalnumber++;
                    }
                    if (picture130 != null)
                    {
                        totalnumber++;
                    }
                    if (picture131 != null)
                    {
                        totalnumber++;
                    }
                    if (picture132 != null)
                    {
                        totalnumber++;
                    }
                    if (picture133 != null)
                    {
                        totalnumber++;
                    }
                    if (picture134 != null)
                    {
                        totalnumber++;
                    }
                    if (picture135 != null)
                    {
                        totalnumber++;
                    }
                    if (picture136 != null)
                    {
                        totalnumber++;
                    }
                    if (picture137 != null)
                    {
                        totalnumber++;
                    }
                    if (picture138 != null)
                    {
                        totalnumber++;
                    }
                    if (picture139 != null)
                    {
                        totalnumber++;
                    }
                    if (picture140 != null)
                    {
                        totalnumber++;
                    }
                    if (picture141 != null)
                    {
                        totalnumber++;
                    }
                    if (picture142 != null)
                    {
                        totalnumber++;
                    }
                    if (picture143 != null)
                    {
                        totalnumber++;
                    }
                    if (picture144 != null)
                    {
                        totalnumber++;
                    }
                    if (picture145 != null)
                    {
                        totalnumber++;
                    }
                    if (picture146 != null)
                    {
                        totalnumber++;
                    }
                    if (picture147 != null)
                    {
                        totalnumber++;
                    }
                    if (picture148 != null)
                    {
                        totalnumber++;
                    }
                    if (picture149 != null)
                    {
                        totalnumber++;
                    }


                    // The block costs 250 reference comparisons and at most 250 increments, all in
                    // one frame. On every later frame the block is passed over after one bool
                    // test, so the per-frame cost of Update no longer depends on how many picture
                    // fields exist.
                    if (picture150 != null)
                    {
                        totalnumber++;
                    }
                    if (picture151 != null)
                    {
                        totalnumber++;
                    }
                    if (picture152 != null)
                    {
                        totalnumber++;
                    }
                    if (picture153 != null)
                    {
                        totalnumber++;
                    }
                    if (picture154 != null)
                    {
                        totalnumber++;
                    }
                    if (picture155 != null)
                    {
                        totalnumber++;
                    }
                    if (picture156 != null)
                    {
                        totalnumber++;
                    }
                    if (picture157 != null)
                    {
                        totalnumber++;
                    }
                    if (picture158 != null)
                    {
                        totalnumber++;
                    }
                    if (picture159 != null)
                    {
                        totalnumber++;
                    }
                    if (picture160 != null)
                    {
                        totalnumber++;
                    }
                    if (picture161 != null)
                    {
                        totalnumber++;
                    }
                    if (picture162 != null)
                    {
                        totalnumber++;
                    }
                    if (picture163 != null)
                    {
                        totalnumber++;
                    }
                    if (picture164 != null)
                    {
                        totalnumber++;
                    }
                    if (picture165 != null)
                    {
                        totalnumber++;
                    }
                    if (picture166 != null)
                    {
                        totalnumber++;
                    }
                    if (picture167 != null)
                    {
                        totalnumber++;
                    }
                    if (picture168 != null)
                    {
                        totalnumber++;
                    }
                    if (picture169 != null)
                    {
                        totalnumber++;
                    }
                    if (picture170 != null)
                    {
                        totalnumber++;
                    }
                    if (picture171 != null)
                    {
                        totalnumber++;
                    }
                    if (picture172 != null)
                    {
                        totalnumber++;
                    }
                    if (picture173 != null)
                    {
                        totalnumber++;
                    }
                    if (picture174 != null)
                    {
                        totalnumber++;
                    }
                    if (picture175 != null)
                    {
                        totalnumber++;
                    }
                    if (picture176 != null)
                    {
                        totalnumber++;
                    }
                    if (picture177 != null)
                    {
                        totalnumber++;
                    }
                    if (picture178 != null)
                    {
                        totalnumber++;
                    }
                    if (picture179 != null)
                    {
                        totalnumber++;
                    }
                    if (picture180 != null)
                    {
                        totalnumber++;
                    }
                    if (picture181 != null)
                    {
                        totalnumber++;
                    }
                    if (picture182 != null)
                    {
                        totalnumber++;
                    }
                    if (picture183 != null)
                    {
                        totalnumber++;
                    }
                    if (picture184 != null)
                    {
                        totalnumber++;
                    }
                    if (picture185 != null)
                    {
                        totalnumber++;
                    }
                    if (picture186 != null)
                    {
                        totalnumber++;
                    }
                    if (picture187 != null)
                    {
                        totalnumber++;
                    }
                    if (picture188 != null)
                    {
                        totalnumber++;
                    }
                    if (picture189 != null)
                    {
                        totalnumber++;
                    }
                    if (picture190 != null)
                    {
                        totalnumber++;
                    }
                    if (picture191 != null)
                    {
                        totalnumber++;
                    }
                    if (picture192 != null)
                    {
                        totalnumber++;
                    }
                    if (picture193 != null)
                    {
                        totalnumber++;
                    }
                    if (picture194 != null)
                    {
                        totalnumber++;
                    }
                    if (picture195 != null)
                    {
                        totalnumber++;
                    }
                    if (picture196 != null)
                    {
                        totalnumber++;
                    }
                    if (picture197 != null)
                    {
                        totalnumber++;
                    }
                    if (picture198 != null)
                    {
                        totalnumber++;
                    }
                    if (picture199 != null)
                    {
                        totalnumber++;
                    }


                    // totalnumber only grows inside this block and never goes down here. Starting
                    // from zero, the highest value it can reach is 250, well within the range of
                    // int. A leftover starting value shifts the result by exactly that amount, so
                    // 5 before the block with 10 filled fields gives 15.
                    if (picture200 != null)
                    {
                        totalnumber++;
                    }
                    if (picture201 != null)
                    {
                        totalnumber++;
                    }
                    if (picture202 != null)
                    {
                        totalnumber++;
                    }
                    if (picture203 != null)
                    {
                        totalnumber++;
                    }
                    if (picture204 != null)
                    {
                        totalnumber++;
                    }
                    if (picture205 != null)
                    {
                        totalnumber++;
                    }
                    if (picture206 != null)
                    {
                        totalnumber++;
                    }
                    if (picture207 != null)
                    {
                        totalnumber++;
                    }
                    if (picture208 != null)
                    {
                        totalnumber++;
                    }
                    if (picture209 != null)
                    {
                        totalnumber++;
                    }
                    if (picture210 != null)
                    {
                        totalnumber++;
                    }
                    if (picture211 != null)
                    {
                        totalnumber++;
                    }
                    if (picture212 != null)
                    {
                        totalnumber++;
                    }
                    if (picture213 != null)
                    {
                        totalnumber++;
                    }
                    if (picture214 != null)
                    {
                        totalnumber++;
                    }
                    if (picture215 != null)
                    {
                        totalnumber++;
                    }
                    if (picture216 != null)
                    {
                        totalnumber++;
                    }
                    if (picture217 != null)
                    {
                        totalnumber++;
                    }
                    if (picture218 != null)
                    {
                        totalnumber++;
                    }
                    if (picture219 != null)
                    {
                        totalnumber++;
                    }
                    if (picture220 != null)
                    {
                        totalnumber++;
                    }
                    if (picture221 != null)
                    {
                        totalnumber++;
                    }
                    if (picture222 != null)
                    {
                        totalnumber++;
                    }
                    if (picture223 != null)
                    {
                        totalnumber++;
                    }
                    if (picture224 != null)
                    {
                        totalnumber++;
                    }
                    if (picture225 != null)
                    {
                        totalnumber++;
                    }
                    if (picture226 != null)
                    {
                        totalnumber++;
                    }
                    if (picture227 != null)
                    {
                        totalnumber++;
                    }
                    if (picture228 != null)
                    {
                        totalnumber++;
                    }
                    if (picture229 != null)
                    {
                        totalnumber++;
                    }
                    if (picture230 != null)
                    {
                        totalnumber++;
                    }
                    if (picture231 != null)
                    {
                        totalnumber++;
                    }
                    if (picture232 != null)
                    {
                        totalnumber++;
                    }
                    if (picture233 != null)
                    {
                        totalnumber++;
                    }
                    if (picture234 != null)
                    {
                        totalnumber++;
                    }
                    if (picture235 != null)
                    {
                        totalnumber++;
                    }
                    if (picture236 != null)
                    {
                        totalnumber++;
                    }
                    if (picture237 != null)
                    {
                        totalnumber++;
                    }
                    if (picture238 != null)
                    {
                        totalnumber++;
                    }
                    if (picture239 != null)
                    {
                        totalnumber++;
                    }
                    // Worked example. If picture240 is the only filled field and the count starts
                    // at zero, totalnumber stays 0 through every earlier check and becomes 1 here.
                    // It keeps that value through picture250.
                    if (picture240 != null)
                    {
                        totalnumber++;
                    }
                    if (picture241 != null)
                    {
                        totalnumber++;
                    }
                    if (picture242 != null)
                    {
                        totalnumber++;
                    }
                    if (picture243 != null)
                    {
                        totalnumber++;
                    }
                    if (picture244 != null)
                    {
                        totalnumber++;
                    }
                    if (picture245 != null)
                    {
                        totalnumber++;
                    }
                    if (picture246 != null)
                    {
                        totalnumber++;
                    }
                    if (picture247 != null)
                    {
                        totalnumber++;
                    }
                    if (picture248 != null)
                    {
                        totalnumber++;
                    }
                    if (picture249 != null)
                    {
                        // The last filled field decides nothing about the result. With only
                        // picture249 and picture250 set, the count from zero ends at 2, the same
                        // as with only picture001 and picture002 set.
                        totalnumber++;
                    }
                    // picture250 is the last field checked. A picture field added beyond it needs
                    // its own check in this list. Without one it is never counted, and totalnumber
                    // stays below the real number of filled slots.
                    if (picture250 != null)
                    {
                        // This is the last increment in the block. A count that starts at zero
                        // reaches 250 only when every field from picture001 to picture250 is
                        // filled. Otherwise it ends at the number of non-null fields, and
                        // isinitialized is set straight after.
                        totalnumber++;
                    }
                    // The flag is set only after every slot has been checked, so the whole count
                    // is taken within a single frame and is never split across frames.
                    isinitialized = true;
                }
            }
        }
        #endregion
    }
}
