/*
 * Turns directional, B, A and Back input into changes of the picture search screen's state. Page 1
 * moves the results selection and the scroll offsets, page 2 changes the previewed picture and
 * toggles rotation, and page 3 pans with picx and picy. The blocks run in a fixed order on each
 * call: Left, Right, Up, the rotation toggle, Down, B, A, Back. A later block therefore sees any
 * index or offset an earlier block changed in the same call. B passes the selected index to a new
 * PictureScreen through LoadingScreen, and Back opens a KeyBoardScreen that carries the current
 * search value.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

using ZBlade;

namespace ZuneTools
{
    partial class PictureScreen_Search : GameScreen
    {
        #region Input
        /// <summary>
        /// Handles one call's worth of input for all three pages: page 1 is the results list, 2 the
        /// preview, 3 panning. Each direction block tests page with separate ifs, and page changes
        /// only in the A block near the end. Every branch in one call therefore sees the page value
        /// it had on entry, and a page switch takes effect on the next call.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            // The null check comes before any field is touched, so a null input leaves page,
            // indices and offsets unchanged.
            if (input == null)
                throw new ArgumentNullException("input");

            // Pressed, Held and Swiped all trigger the step, so holding Left repeats it on every
            // call that reports Held.
            if ((input.Left_Pressed) || (input.Left_Held) || (input.Left_Swiped))
            {
                if (page == 1)
                {
                    // Left on page 1 does not step back by 20; it returns scrollX straight to
                    // 0. Three Right presses take it to -60, and one Left restores 0.
                    scrollX = 0;
                }

                if (page == 2)
                {
                    // An index of 0, which Up on page 1 can leave behind, also fails this test, so
                    // Left on page 2 takes it straight to totalnumber. With 12 results, both 1 and
                    // 0 become 12.
                    if (currentlySelectedPictureIndex > 1)
                    {
                        currentlySelectedPictureIndex--;
                    }
                    else
                    {
                        // Left on page 2 wraps from the first result to the last, within the same
                        // 1 to totalnumber that the list uses.
                        currentlySelectedPictureIndex = totalnumber;
                    }

                    try
                    {
                        // GC.Collect runs before UpdatePictureResource, so objects no longer
                        // referenced are reclaimed before the resource for the new index is
                        // requested. The index has already changed when this runs. If either call
                        // throws, the empty catch discards the exception and the new index stays.
                        GC.Collect();
                        UpdatePictureResource();
                    }
                    catch { }
                }

                if (page == 3)
                {
                    // While rotated, panning has no bound in either direction on either axis. The
                    // size and zero checks apply only to the unrotated picture.
                    if (rotatepic == true)
                    {
                        // Rotated, Right subtracts the same 20 that Left adds here, so one press
                        // of each leaves picx where it started.
                        picx = picx + 20;
                    }
                    else
                    {
                        // Unrotated, Left pans only while picx is below 0, so picx stops at the
                        // first value of 0 or more. From -40, two presses give 0; from -10, one
                        // press gives 10.
                        if (picx < 0)
                        {
                            picx = picx + 20;
                        }
                    }
                }
            }

            // Same three triggers as Left. The page branches below are separate ifs, but only one
            // can match the single page value.
            if ((input.Right_Pressed) || (input.Right_Held) || (input.Right_Swiped))
            {
                // If Left and Right both report in the same call, Left's block has already run. On
                // page 1, scrollX is first set to 0 and then reaches -20 here.
                if (page == 1)
                {
                    // scrollX only decreases here and has no lower bound in this method; only
                    // Left returns it to 0. Held counts, so holding Right keeps moving it 20 per
                    // call.
                    scrollX = scrollX - 20;
                }

                if (page == 2)
                {
                    // From index 0 this steps to 1, the same value Down wraps to from totalnumber.
                    if (currentlySelectedPictureIndex < totalnumber)
                    {
                        currentlySelectedPictureIndex++;
                    }
                    else
                    {
                        // Right from the last result wraps to 1, the other end of the range that
                        // Left uses.
                        currentlySelectedPictureIndex = 1;
                    }

                    try
                    {
                        // Same order as for Left: collect first, then update for the new index. A
                        // throw is discarded and the index stays advanced.
                        GC.Collect();
                        UpdatePictureResource();
                    }
                    catch { }
                }

                if (page == 3)
                {
                    if (rotatepic == true)
                    {
                        picx = picx - 20;
                    }
                    else
                    {
                        // Unrotated, Right pans only while -picx + ScreenWidth is less than the
                        // picture's width. With a screen width of 240 and a 400-wide picture, picx
                        // steps from 0 down to -160 and then stops, since 160 + 240 is no longer
                        // less than 400. Nothing pans while the selected slot holds no picture.
                        if (SlotIndex(currentlySelectedPictureIndex) > -1 && ((-picx + ScreenManager.ScreenWidth) < pictures[SlotIndex(currentlySelectedPictureIndex)].Width))
                        {
                            picx = picx - 20;
                        }
                    }
                }
            }

            // Page 2 has no branch here. Its Up action is the rotation toggle in the next block,
            // which fires for the same Up press.
            if ((input.Up_Pressed) || (input.Up_Held) || (input.Up_Swiped))
            {
                if (page == 1)
                {
                    // The scroll offset is adjusted from the index before it changes. Above index
                    // 5, each Up adds 20 to scrollY, one list step. At index 5 or below, scrollY
                    // is held at 5, so the first rows never scroll. Up and Down at the same spot
                    // undo each other: Down from 6 takes scrollY from 5 to -15, and Up from 7
                    // brings it back to 5.
                    if (currentlySelectedPictureIndex > 5) scrollY = scrollY + 20; else scrollY = 5;

                    // The test is > 0, so Up passes through 0 before it wraps. With 12 results, Up
                    // from 1 gives 0, and the next Up gives 12.
                    if (currentlySelectedPictureIndex > 0)
                    {
                        currentlySelectedPictureIndex--;
                    }
                    else
                    {
                        // Up from 0 jumps to totalnumber, the same end value at which Down wraps
                        // back to 1.
                        currentlySelectedPictureIndex = totalnumber;
                        // Wraps from the top of the list to its end. Because the index was 0,
                        // scrollY was set to 5 just above, so the result is always 105 - 20 *
                        // totalnumber. With 12 entries, 5 - (240 - 100) gives -135. The 100 is
                        // five 20-unit steps, matching the index-5 threshold that keeps the first
                        // rows pinned. With fewer than six entries the result is positive; 3
                        // entries give 45.
                        scrollY = scrollY - ((totalnumber * 20) - 100);
                    }
                }
                else if (page == 3)
                {
                    if (rotatepic == true)
                    {
                        // Rotated, Up adds to picy and Down subtracts the same 20, so one press of
                        // each cancels out.
                        picy = picy + 20;
                    }
                    else
                    {
                        // Unrotated, Up stops once picy is 0 or above, the counterpart of the Left
                        // limit on picx.
                        if (picy < 0)
                        {
                            picy = picy + 20;
                        }
                    }
                }
            }

            // Rotation has its own Up test without Swiped, so only a pressed or held Up toggles
            // it; a swipe up on page 2 does nothing. Held counts, so each call that reports Up
            // held flips rotatepic again.
            if ((input.Up_Pressed) || (input.Up_Held))
            {
                if (page == 2)
                {
                    if (rotatepic == true)
                    {
                        rotatepic = false;
                        // The toggle only shifts picx. picy and the index are untouched. With a
                        // screen width of 240 and picx at -40, rotating gives 200, and rotating
                        // back gives -40 again.
                        picx = picx - ScreenManager.ScreenWidth;
                    }
                    else
                    {
                        rotatepic = true;
                        // The switch to rotated moves picx by ScreenWidth, and switching back
                        // takes it off again.
                        picx = picx + ScreenManager.ScreenWidth;
                    }
                }
            }

            if ((input.Down_Pressed) || (input.Down_Held) || (input.Down_Swiped))
            {
                if (page == 1)
                {
                    // Mirror of Up. Above index 5, each Down takes 20 from scrollY, and at 5 or
                    // below it is held at 5. The test uses the index before the increment, so
                    // going from 5 to 6 leaves scrollY at 5, and scrolling starts with the step
                    // from 6 to 7.
                    if (currentlySelectedPictureIndex > 5) scrollY = scrollY - 20; else scrollY = 5;

                    if (currentlySelectedPictureIndex < totalnumber)
                    {
                        currentlySelectedPictureIndex++;
                    }
                    else
                    {
                        // Down counts up to totalnumber, then wraps to 1, not 0, with the list
                        // scrolled back to its top. With no results it stays at 0. In this method,
                        // 0 is otherwise reached only by Up from 1.
                        currentlySelectedPictureIndex = Math.Min(1, totalnumber);
                        scrollY = 5;
                    }
                }
                else if (page == 2)
                {

                }

                // Down on page 3 mirrors Up. Rotated, it moves picy by -20 without limit;
                // unrotated, it is bounded by the picture height.
                if (page == 3)
                {
                    if (rotatepic == true)
                    {
                        picy = picy - 20;
                    }
                    else
                    {
                        // The same bound as for Right, applied to height. With a screen height of
                        // 320 and a 500-high picture, picy steps from 0 down to -180 and stops.
                        if (SlotIndex(currentlySelectedPictureIndex) > -1 && ((-picy + ScreenManager.ScreenHeight) < pictures[SlotIndex(currentlySelectedPictureIndex)].Height))
                        {
                            picy = picy - 20;
                        }
                    }
                }
            }

            // B is not tested against page, so it opens a viewer from any page, using whatever
            // value the current page last left in currentlySelectedPictureIndex. Pages 1 and 2 both
            // move it within 1 to totalnumber.
            if (input.B_Pressed)
            {
                // Index 1 maps to mynumber001, 2 to mynumber002, and so on up to 250. The tests
                // are separate ifs but compare one value, so at most one LoadingScreen.Load runs
                // per press. An index of 0, or any value above 250, matches nothing and B does
                // nothing.
                if (currentlySelectedPictureIndex == 1)
                {
                    // The direction blocks have already run, so a B in the same call as a page-2
                    // Left or Right opens the picture at the index they just moved to. For
                    // example, with Up on page 1 from index 2, B opens index 1. Every viewer load
                    // here passes true as Load's second argument.
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber001, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 2)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber002, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 3)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber003, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 4)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber004, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 5)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber005, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 6)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber006, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 7)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber007, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 8)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber008, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 9)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber009, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 10)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber010, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 11)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber011, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 12)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber012, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 13)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber013, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 14)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber014, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 15)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber015, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 16)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber016, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 17)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber017, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 18)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber018, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 19)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber019, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 20)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber020, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 21)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber021, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 22)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber022, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 23)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber023, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 24)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber024, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 25)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber025, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 26)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber026, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 27)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber027, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 28)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber028, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 29)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber029, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 30)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber030, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 31)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber031, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 32)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber032, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 33)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber033, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 34)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber034, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 35)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber035, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 36)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber036, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 37)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber037, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 38)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber038, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 39)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber039, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 40)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber040, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 41)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber041, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 42)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber042, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 43)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber043, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 44)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber044, ScreenManager));
                }

                if (currentlySelectedPictureIndex == 45)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber045, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 46)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber046, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 47)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber047, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 48)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber048, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 49)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber049, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 50)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber050, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 51)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber051, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 52)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber052, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 53)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber053, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 54)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber054, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 55)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber055, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 56)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber056, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 57)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber057, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 58)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber058, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 59)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber059, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 60)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber060, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 61)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber061, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 62)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber062, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 63)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber063, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 64)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber064, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 65)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber065, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 66)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber066, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 67)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber067, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 68)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber068, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 69)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber069, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 70)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber070, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 71)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber071, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 72)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber072, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 73)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber073, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 74)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber074, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 75)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber075, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 76)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber076, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 77)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber077, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 78)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber078, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 79)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber079, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 80)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber080, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 81)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber081, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 82)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber082, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 83)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber083, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 84)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber084, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 85)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber085, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 86)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber086, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 87)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber087, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 88)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber088, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 89)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber089, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 90)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber090, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 91)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber091, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 92)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber092, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 93)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber093, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 94)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber094, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 95)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber095, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 96)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber096, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 97)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber097, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 98)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber098, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 99)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber099, ScreenManager));
                }
                // From 100 up, the field names carry the three-digit index directly, mynumber100
                // through mynumber250, in the same pattern as the zero-padded names below.
                if (currentlySelectedPictureIndex == 100)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber100, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 101)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber101, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 102)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber102, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 103)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber103, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 104)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber104, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 105)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber105, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 106)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber106, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 107)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber107, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 108)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber108, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 109)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber109, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 110)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber110, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 111)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber111, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 112)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber112, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 113)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber113, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 114)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber114, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 115)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber115, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 116)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber116, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 117)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber117, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 118)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber118, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 119)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber119, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 120)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber120, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 121)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber121, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 122)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber122, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 123)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber123, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 124)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber124, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 125)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber125, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 126)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber126, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 127)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber127, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 128)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber128, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 129)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber129, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 130)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber130, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 131)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber131, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 132)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber132, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 133)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber133, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 134)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber134, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 135)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber135, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 136)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber136, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 137)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber137, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 138)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber138, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 139)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber139, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 140)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber140, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 141)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber141, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 142)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber142, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 143)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber143, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 144)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber144, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 145)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber145, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 146)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber146, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 147)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber147, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 148)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber148, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 149)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber149, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 150)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber150, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 151)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber151, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 152)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber152, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 153)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber153, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 154)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber154, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 155)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber155, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 156)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber156, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 157)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber157, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 158)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber158, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 159)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber159, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 160)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber160, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 161)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber161, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 162)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber162, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 163)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber163, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 164)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber164, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 165)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber165, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 166)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber166, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 167)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber167, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 168)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber168, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 169)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber169, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 170)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber170, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 171)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber171, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 172)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber172, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 173)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber173, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 174)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber174, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 175)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber175, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 176)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber176, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 177)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber177, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 178)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber178, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 179)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber179, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 180)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber180, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 181)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber181, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 182)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber182, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 183)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber183, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 184)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber184, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 185)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber185, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 186)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber186, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 187)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber187, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 188)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber188, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 189)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber189, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 190)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber190, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 191)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber191, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 192)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber192, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 193)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber193, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 194)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber194, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 195)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber195, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 196)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber196, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 197)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber197, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 198)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber198, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 199)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber199, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 200)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber200, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 201)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber201, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 202)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber202, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 203)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber203, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 204)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber204, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 205)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber205, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 206)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber206, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 207)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber207, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 208)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber208, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 209)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber209, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 210)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber210, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 211)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber211, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 212)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber212, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 213)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber213, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 214)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber214, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 215)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber215, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 216)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber216, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 217)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber217, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 218)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber218, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 219)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber219, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 220)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber220, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 221)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber221, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 222)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber222, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 223)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber223, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 224)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber224, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 225)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber225, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 226)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber226, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 227)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber227, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 228)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber228, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 229)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber229, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 230)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber230, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 231)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber231, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 232)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber232, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 233)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber233, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 234)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber234, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 235)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber235, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 236)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber236, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 237)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber237, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 238)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber238, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 239)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber239, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 240)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber240, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 241)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber241, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 242)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber242, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 243)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber243, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 244)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber244, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 245)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber245, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 246)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber246, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 247)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber247, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 248)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber248, ScreenManager));
                }
                if (currentlySelectedPictureIndex == 249)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber249, ScreenManager));
                }
                // 250 is the last mapped index. If totalnumber exceeds 250, later entries can
                // still be selected, but B opens nothing for them.
                if (currentlySelectedPictureIndex == 250)
                {
                    LoadingScreen.Load(ScreenManager, true, new PictureScreen(mynumber250, ScreenManager));
                }
            }


            // A, pressed or held, cycles page 1, 2, 3, then back to 1. Any page below 3, including
            // 0 or a negative value, is stepped up by one; 3 or more goes to 1. Held counts, so
            // each call reporting A held advances again. This runs after the B chain, so a viewer
            // load requested in the same call does not stop the page change.
            if (input.A_Pressed || input.A_Held)
            {
                // Wrapping from 3 to 1 means the page-1 branches act again on the scrollX, scrollY
                // and index values they last left, none of which A resets.
                if (page < 3) page++; else page = 1;
            }

            // Back is tested after the A block, so it still opens the keyboard screen in a call
            // where A also changed page. Unlike the viewer loads from B, it passes false to Load.
            if (input.Back_Pressed)
            {
                // Back ignores page. It opens the keyboard screen, passing the current search and
                // a new PictureScreen built from ScreenManager alone.
                LoadingScreen.Load(ScreenManager, false, new KeyBoardScreen("Search Images", "Search", search, 5, new PictureScreen(ScreenManager)));
            }
        }
        #endregion

    }
}
