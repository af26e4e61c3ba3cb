/*
 * Collects the songs whose names contain the text in search into numbered slots on the screen.
 * InitializeMediaLibrary opens the platform media library and copies its songs into mypodcasts. It
 * then walks the library's songs a second time and tests each name for the search text. Each match
 * in turn goes into the next of 250 numbered slot pairs: mynumberNNN takes the song's zero-based
 * position and podcastNNN its name. search and all slot fields belong to the partial class, so
 * search must hold a non-null string before the call. Slots past the last match are not cleared,
 * so a later call with fewer matches leaves earlier entries in the higher slots.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ZuneTools
{
    partial class mypodcastscreen : GameScreen
    {
        /// <summary>
        /// Refills the slot fields from the current library and the current value of search, so it
        /// has to run after search is set and again whenever either changes if the slots are to
        /// reflect them. It returns nothing; its results exist only as the mypodcasts list and the
        /// numbered mynumber and podcast fields.
        /// </summary>
        public void InitializeMediaLibrary()
        {
            // A fresh MediaLibrary replaces whatever the field held, so each call reads the
            // library as it stands now rather than reusing an instance from an earlier call.
            mediaLibrary = new MediaLibrary();
            // The List<Song> constructor enumerates the songs once and copies the references into
            // a new list, giving an indexable sequence; the positions later stored in the mynumber
            // fields are indexes into this list. On an empty library the list is empty and the
            // loop below does nothing, so no slot is written.
            mypodcasts = new List<Song>(mediaLibrary.Songs);
            // z is the zero-based position of the song being examined and advances for every song,
            // matching or not; x counts matches so far and so names the slot the current match
            // goes into. Both start at zero on each call, so slot numbering restarts with every
            // call.
            int z = 0; int x = 0;
            // The loop walks mediaLibrary.Songs directly, a second enumeration of the same
            // collection the list was built from; z tracks position in this walk, which is why the
            // slot code reads it before the increment at the end of the body.
            foreach (Song song in mediaLibrary.Songs)
            {
                string title = song.Name;
                // String.Contains performs an ordinal, case-sensitive comparison, so with search
                // set to "news" a song named "Evening news" matches while "News at six" does not.
                // A null search makes Contains throw ArgumentNullException on the first song,
                // before any slot is written, although mediaLibrary and mypodcasts have already
                // been replaced by then.
                if (title.Contains(search))
                {
                    // x is raised before the slot tests, so the first match sees x equal to 1 and
                    // lands in slot 001; no slot 000 exists. Past 250 matches x keeps counting but
                    // no test below can pass, so those songs are left out of every slot.
                    x = x + 1;
                    // Each test compares x against a literal; exactly one of the 250 tests can be
                    // true for a given x between 1 and 250, and for x above 250 none is.
                    if (x == 1)
                    {
                        // z at this point is the matching song's position in the walk. Example:
                        // with songs at positions 0, 1 and 2 and only position 2 matching, this
                        // block runs with z equal to 2 and mynumber001 becomes 2.
                        mynumber001 = z;
                        // The name is read back through mypodcasts at the stored index, not taken
                        // from song. It equals title only while the two enumerations agree in
                        // order.
                        podcast001 = mypodcasts[mynumber001].Name.ToString();
                    }

                    // The tests are separate if statements with no else between them, so a
                    // matching song still evaluates all 250 comparisons even after the one that
                    // passed; since x changes only at the increment above, a second test cannot
                    // also pass within the same iteration.
                    if (x == 2)
                    {
                        // Slot positions rise strictly with the slot number within one call,
                        // because z only increases and each later match happens at a later z. So
                        // mynumber002 is greater than mynumber001 whenever both were set by the
                        // same call.
                        mynumber002 = z;
                        podcast002 = mypodcasts[mynumber002].Name.ToString();
                    }

                    // Trace with search "ab" over names "abc", "x", "cab", "zab": matches at z 0,
                    // 2 and 3 give x values 1, 2 and 3, so this block runs on the fourth song and
                    // mynumber003 becomes 3.
                    if (x == 3)
                    {
                        mynumber003 = z;
                        podcast003 = mypodcasts[mynumber003].Name.ToString();
                    }

                    // Slot k can only hold a position of at least k minus 1, since k matches need
                    // k distinct positions starting at 0; here mynumber004 is at least 3.
                    if (x == 4)
                    {
                        mynumber004 = z;
                        podcast004 = mypodcasts[mynumber004].Name.ToString();
                    }

                    // The gap between neighbouring slot positions, less one, is the number of
                    // non-matching songs between those two matches; mynumber005 minus mynumber004
                    // equal to 1 means the two matches were adjacent in the library.
                    if (x == 5)
                    {
                        mynumber005 = z;
                        podcast005 = mypodcasts[mynumber005].Name.ToString();
                    }

                    // Two songs with identical names that both match still take separate slots,
                    // because slots are assigned per song in walk order rather than per distinct
                    // name; their podcast fields then hold the same text with different positions.
                    if (x == 6)
                    {
                        mynumber006 = z;
                        podcast006 = mypodcasts[mynumber006].Name.ToString();
                    }

                    // Nothing in this method clears a slot first. If a previous call filled slot
                    // 007 and this call finds only six matches, mynumber007 and podcast007 keep
                    // the earlier call's values, which may refer to a different song than the one
                    // now at that position.
                    if (x == 7)
                    {
                        mynumber007 = z;
                        podcast007 = mypodcasts[mynumber007].Name.ToString();
                    }

                    // x is local and is not stored, so the number of matches this call found shows
                    // only in which slots it wrote; the fields themselves carry no marker of where
                    // this call's results end.
                    if (x == 8)
                    {
                        mynumber008 = z;
                        podcast008 = mypodcasts[mynumber008].Name.ToString();
                    }

                    // Name already returns a string, and calling ToString on a string returns that
                    // same string, so podcast008 holds the song's name text unchanged.
                    if (x == 9)
                    {
                        mynumber009 = z;
                        podcast009 = mypodcasts[mynumber009].Name.ToString();
                    }

                    // Worked example for slot 010: if every other song matches, that is the songs
                    // at even positions 0, 2, 4 and on, the tenth match is at position 18, so
                    // mynumber010 becomes 18.
                    if (x == 10)
                    {
                        mynumber010 = z;
                        podcast010 = mypodcasts[mynumber010].Name.ToString();
                    }

                    // Every block follows the same pattern of position first, then name; the name
                    // line reads the list at the position just stored, so the two fields of a slot
                    // refer to the same list entry.
                    if (x == 11)
                    {
                        mynumber011 = z;
                        podcast011 = mypodcasts[mynumber011].Name.ToString();
                    }

                    if (x == 12)
                    {
                        mynumber012 = z;
                        podcast012 = mypodcasts[mynumber012].Name.ToString();
                    }

                    // Slot 013 is written only on the thirteenth match, after the twelve slots
                    // before it have been written earlier in the same call, so within one call
                    // slots fill in order with no holes.
                    if (x == 13)
                    {
                        mynumber013 = z;
                        podcast013 = mypodcasts[mynumber013].Name.ToString();
                    }

                    if (x == 14)
                    {
                        mynumber014 = z;
                        podcast014 = mypodcasts[mynumber014].Name.ToString();
                    }

                    // The slots are separate named members rather than array elements, so reaching
                    // slot 015 from other code means naming it directly; the mapping from match
                    // number to member is fixed by these literal tests.
                    if (x == 15)
                    {
                        mynumber015 = z;
                        podcast015 = mypodcasts[mynumber015].Name.ToString();
                    }

                    if (x == 16)
                    {
                        mynumber016 = z;
                        podcast016 = mypodcasts[mynumber016].Name.ToString();
                    }

                    if (x == 17)
                    {
                        mynumber017 = z;
                        podcast017 = mypodcasts[mynumber017].Name.ToString();
                    }

                    if (x == 18)
                    {
                        mynumber018 = z;
                        podcast018 = mypodcasts[mynumber018].Name.ToString();
                    }

                    // With a library of 30 songs where only the last 19 match, the first match is
                    // at position 11 and the nineteenth at position 29, so this block sets
                    // mynumber019 to 29, the list's final index.
                    if (x == 19)
                    {
                        mynumber019 = z;
                        podcast019 = mypodcasts[mynumber019].Name.ToString();
                    }

                    if (x == 20)
                    {
                        mynumber020 = z;
                        podcast020 = mypodcasts[mynumber020].Name.ToString();
                    }

                    if (x == 21)
                    {
                        mynumber021 = z;
                        podcast021 = mypodcasts[mynumber021].Name.ToString();
                    }

                    if (x == 22)
                    {
                        mynumber022 = z;
                        podcast022 = mypodcasts[mynumber022].Name.ToString();
                    }

                    if (x == 23)
                    {
                        mynumber023 = z;
                        podcast023 = mypodcasts[mynumber023].Name.ToString();
                    }

                    if (x == 24)
                    {
                        mynumber024 = z;
                        podcast024 = mypodcasts[mynumber024].Name.ToString();
                    }

                    // Reaching slot 025 needs at least 25 matching songs, so on a library with
                    // fewer than 25 songs this block never runs and its fields keep their default
                    // or earlier values.
                    if (x == 25)
                    {
                        mynumber025 = z;
                        podcast025 = mypodcasts[mynumber025].Name.ToString();
                    }

                    if (x == 26)
                    {
                        mynumber026 = z;
                        podcast026 = mypodcasts[mynumber026].Name.ToString();
                    }

                    if (x == 27)
                    {
                        mynumber027 = z;
                        podcast027 = mypodcasts[mynumber027].Name.ToString();
                    }

                    if (x == 28)
                    {
                        mynumber028 = z;
                        podcast028 = mypodcasts[mynumber028].Name.ToString();
                    }

                    if (x == 29)
                    {
                        mynumber029 = z;
                        podcast029 = mypodcasts[mynumber029].Name.ToString();
                    }

                    // When the match count is exactly 30, this is the last block that runs; the
                    // loop then keeps walking the remaining songs, advancing z but writing
                    // nothing, until the library is exhausted.
                    if (x == 30)
                    {
                        mynumber030 = z;
                        podcast030 = mypodcasts[mynumber030].Name.ToString();
                    }

                    if (x == 31)
                    {
                        mynumber031 = z;
                        podcast031 = mypodcasts[mynumber031].Name.ToString();
                    }

                    if (x == 32)
                    {
                        mynumber032 = z;
                        podcast032 = mypodcasts[mynumber032].Name.ToString();
                    }

                    if (x == 33)
                    {
                        mynumber033 = z;
                        podcast033 = mypodcasts[mynumber033].Name.ToString();
                    }

                    if (x == 34)
                    {
                        mynumber034 = z;
                        podcast034 = mypodcasts[mynumber034].Name.ToString();
                    }

                    if (x == 35)
                    {
                        mynumber035 = z;
                        podcast035 = mypodcasts[mynumber035].Name.ToString();
                    }

                    // The method does not stop early once all slots are taken or matches run out;
                    // the whole library is walked on every call, so the work grows with library
                    // size rather than with the number of matches.
                    if (x == 36)
                    {
                        mynumber036 = z;
                        podcast036 = mypodcasts[mynumber036].Name.ToString();
                    }

                    if (x == 37)
                    {
                        mynumber037 = z;
                        podcast037 = mypodcasts[mynumber037].Name.ToString();
                    }

                    if (x == 38)
                    {
                        mynumber038 = z;
                        podcast038 = mypodcasts[mynumber038].Name.ToString();
                    }

                    if (x == 39)
                    {
                        mynumber039 = z;
                        podcast039 = mypodcasts[mynumber039].Name.ToString();
                    }

                    // Slot 040 example: with search matching every song, slot k holds position k
                    // minus 1, so mynumber040 is 39 and podcast040 is the name at list index 39.
                    if (x == 40)
                    {
                        mynumber040 = z;
                        podcast040 = mypodcasts[mynumber040].Name.ToString();
                    }

                    if (x == 41)
                    {
                        mynumber041 = z;
                        podcast041 = mypodcasts[mynumber041].Name.ToString();
                    }

                    if (x == 42)
                    {
                        mynumber042 = z;
                        podcast042 = mypodcasts[mynumber042].Name.ToString();
                    }

                    if (x == 43)
                    {
                        mynumber043 = z;
                        podcast043 = mypodcasts[mynumber043].Name.ToString();
                    }

                    if (x == 44)
                    {
                        mynumber044 = z;
                        podcast044 = mypodcasts[mynumber044].Name.ToString();
                    }

                    if (x == 45)
                    {
                        mynumber045 = z;
                        podcast045 = mypodcasts[mynumber045].Name.ToString();
                    }

                    // Matching is a substring test on the name alone; no other song property plays
                    // a part in choosing which songs land in slots such as 046.
                    if (x == 46)
                    {
                        mynumber046 = z;
                        podcast046 = mypodcasts[mynumber046].Name.ToString();
                    }

                    if (x == 47)
                    {
                        mynumber047 = z;
                        podcast047 = mypodcasts[mynumber047].Name.ToString();
                    }

                    if (x == 48)
                    {
                        mynumber048 = z;
                        podcast048 = mypodcasts[mynumber048].Name.ToString();
                    }

                    if (x == 49)
                    {
                        mynumber049 = z;
                        podcast049 = mypodcasts[mynumber049].Name.ToString();
                    }

                    // A library with exactly 50 matches fills slots 001 through 050 and leaves
                    // slots 051 to 250 as they were before the call.
                    if (x == 50)
                    {
                        mynumber050 = z;
                        podcast050 = mypodcasts[mynumber050].Name.ToString();
                    }

                    if (x == 51)
                    {
                        mynumber051 = z;
                        podcast051 = mypodcasts[mynumber051].Name.ToString();
                    }

                    if (x == 52)
                    {
                        mynumber052 = z;
                        podcast052 = mypodcasts[mynumber052].Name.ToString();
                    }

                    if (x == 53)
                    {
                        mynumber053 = z;
                        podcast053 = mypodcasts[mynumber053].Name.ToString();
                    }

                    if (x == 54)
                    {
                        mynumber054 = z;
                        podcast054 = mypodcasts[mynumber054].Name.ToString();
                    }

                    if (x == 55)
                    {
                        mynumber055 = z;
                        podcast055 = mypodcasts[mynumber055].Name.ToString();
                    }

                    if (x == 56)
                    {
                        mynumber056 = z;
                        podcast056 = mypodcasts[mynumber056].Name.ToString();
                    }

                    // Because x reaches each value at most once per call, each slot is written at
                    // most once per call; a later match in the same pass never overwrites an
                    // earlier slot.
                    if (x == 57)
                    {
                        mynumber057 = z;
                        podcast057 = mypodcasts[mynumber057].Name.ToString();
                    }

                    if (x == 58)
                    {
                        mynumber058 = z;
                        podcast058 = mypodcasts[mynumber058].Name.ToString();
                    }

                    if (x == 59)
                    {
                        mynumber059 = z;
                        podcast059 = mypodcasts[mynumber059].Name.ToString();
                    }

                    if (x == 60)
                    {
                        mynumber060 = z;
                        podcast060 = mypodcasts[mynumber060].Name.ToString();
                    }

                    if (x == 61)
                    {
                        mynumber061 = z;
                        podcast061 = mypodcasts[mynumber061].Name.ToString();
                    }

                    if (x == 62)
                    {
                        mynumber062 = z;
                        podcast062 = mypodcasts[mynumber062].Name.ToString();
                    }

                    // Slot 063: if matches are every third song starting at position 0, the kth
                    // match sits at position 3 times (k minus 1), so mynumber063 becomes 186.
                    if (x == 63)
                    {
                        mynumber063 = z;
                        podcast063 = mypodcasts[mynumber063].Name.ToString();
                    }

                    if (x == 64)
                    {
                        mynumber064 = z;
                        podcast064 = mypodcasts[mynumber064].Name.ToString();
                    }

                    if (x == 65)
                    {
                        mynumber065 = z;
                        podcast065 = mypodcasts[mynumber065].Name.ToString();
                    }

                    if (x == 66)
                    {
                        mynumber066 = z;
                        podcast066 = mypodcasts[mynumber066].Name.ToString();
                    }

                    if (x == 67)
                    {
                        mynumber067 = z;
                        podcast067 = mypodcasts[mynumber067].Name.ToString();
                    }

                    if (x == 68)
                    {
                        mynumber068 = z;
                        podcast068 = mypodcasts[mynumber068].Name.ToString();
                    }

                    if (x == 69)
                    {
                        mynumber069 = z;
                        podcast069 = mypodcasts[mynumber069].Name.ToString();
                    }

                    // Changing search and calling again reassigns slots by the new matches in
                    // order, so a song may move to a different slot number between calls even when
                    // the library itself is unchanged.
                    if (x == 70)
                    {
                        mynumber070 = z;
                        podcast070 = mypodcasts[mynumber070].Name.ToString();
                    }

                    if (x == 71)
                    {
                        mynumber071 = z;
                        podcast071 = mypodcasts[mynumber071].Name.ToString();
                    }

                    if (x == 72)
                    {
                        mynumber072 = z;
                        podcast072 = mypodcasts[mynumber072].Name.ToString();
                    }

                    if (x == 73)
                    {
                        mynumber073 = z;
                        podcast073 = mypodcasts[mynumber073].Name.ToString();
                    }

                    if (x == 74)
                    {
                        mynumber074 = z;
                        podcast074 = mypodcasts[mynumber074].Name.ToString();
                    }

                    if (x == 75)
                    {
                        mynumber075 = z;
                        podcast075 = mypodcasts[mynumber075].Name.ToString();
                    }

                    if (x == 76)
                    {
                        mynumber076 = z;
                        podcast076 = mypodcasts[mynumber076].Name.ToString();
                    }

                    if (x == 77)
                    {
                        mynumber077 = z;
                        podcast077 = mypodcasts[mynumber077].Name.ToString();
                    }

                    if (x == 78)
                    {
                        mynumber078 = z;
                        podcast078 = mypodcasts[mynumber078].Name.ToString();
                    }

                    if (x == 79)
                    {
                        mynumber079 = z;
                        podcast079 = mypodcasts[mynumber079].Name.ToString();
                    }

                    // If the library has exactly 80 matches, x ends the loop at 80 and mynumber080
                    // holds the position of the last matching song in the walk.
                    if (x == 80)
                    {
                        mynumber080 = z;
                        podcast080 = mypodcasts[mynumber080].Name.ToString();
                    }

                    if (x == 81)
                    {
                        mynumber081 = z;
                        podcast081 = mypodcasts[mynumber081].Name.ToString();
                    }

                    if (x == 82)
                    {
                        mynumber082 = z;
                        podcast082 = mypodcasts[mynumber082].Name.ToString();
                    }

                    if (x == 83)
                    {
                        mynumber083 = z;
                        podcast083 = mypodcasts[mynumber083].Name.ToString();
                    }

                    if (x == 84)
                    {
                        mynumber084 = z;
                        podcast084 = mypodcasts[mynumber084].Name.ToString();
                    }

                    if (x == 85)
                    {
                        mynumber085 = z;
                        podcast085 = mypodcasts[mynumber085].Name.ToString();
                    }

                    if (x == 86)
                    {
                        mynumber086 = z;
                        podcast086 = mypodcasts[mynumber086].Name.ToString();
                    }

                    if (x == 87)
                    {
                        mynumber087 = z;
                        podcast087 = mypodcasts[mynumber087].Name.ToString();
                    }

                    if (x == 88)
                    {
                        mynumber088 = z;
                        podcast088 = mypodcasts[mynumber088].Name.ToString();
                    }

                    if (x == 89)
                    {
                        mynumber089 = z;
                        podcast089 = mypodcasts[mynumber089].Name.ToString();
                    }

                    // Slot 090 example with a mixed library: if the first 100 songs all fail to
                    // match and every later song matches, the ninetieth match is at position 189.
                    if (x == 90)
                    {
                        mynumber090 = z;
                        podcast090 = mypodcasts[mynumber090].Name.ToString();
                    }

                    if (x == 91)
                    {
                        mynumber091 = z;
                        podcast091 = mypodcasts[mynumber091].Name.ToString();
                    }

                    if (x == 92)
                    {
                        mynumber092 = z;
                        podcast092 = mypodcasts[mynumber092].Name.ToString();
                    }

                    if (x == 93)
                    {
                        mynumber093 = z;
                        podcast093 = mypodcasts[mynumber093].Name.ToString();
                    }

                    if (x == 94)
                    {
                        mynumber094 = z;
                        podcast094 = mypodcasts[mynumber094].Name.ToString();
                    }

                    if (x == 95)
                    {
                        mynumber095 = z;
                        podcast095 = mypodcasts[mynumber095].Name.ToString();
                    }

                    if (x == 96)
                    {
                        mynumber096 = z;
                        podcast096 = mypodcasts[mynumber096].Name.ToString();
                    }

                    if (x == 97)
                    {
                        mynumber097 = z;
                        podcast097 = mypodcasts[mynumber097].Name.ToString();
                    }

                    if (x == 98)
                    {
                        mynumber098 = z;
                        podcast098 = mypodcasts[mynumber098].Name.ToString();
                    }

                    if (x == 99)
                    {
                        mynumber099 = z;
                        podcast099 = mypodcasts[mynumber099].Name.ToString();
                    }

                    // The literal tested here and the three-digit suffix of the fields assigned
                    // must agree, or a match would be stored under a slot number other than its
                    // match count.
                    if (x == 100)
                    {
                        mynumber100 = z;
                        podcast100 = mypodcasts[mynumber100].Name.ToString();
                    }

                    if (x == 101)
                    {
                        mynumber101 = z;
                        podcast101 = mypodcasts[mynumber101].Name.ToString();
                    }

                    if (x == 102)
                    {
                        mynumber102 = z;
                        podcast102 = mypodcasts[mynumber102].Name.ToString();
                    }

                    if (x == 103)
                    {
                        mynumber103 = z;
                        podcast103 = mypodcasts[mynumber103].Name.ToString();
                    }

                    if (x == 104)
                    {
                        mynumber104 = z;
                        podcast104 = mypodcasts[mynumber104].Name.ToString();
                    }

                    if (x == 105)
                    {
                        mynumber105 = z;
                        podcast105 = mypodcasts[mynumber105].Name.ToString();
                    }

                    if (x == 106)
                    {
                        mynumber106 = z;
                        podcast106 = mypodcasts[mynumber106].Name.ToString();
                    }

                    if (x == 107)
                    {
                        mynumber107 = z;
                        podcast107 = mypodcasts[mynumber107].Name.ToString();
                    }

                    if (x == 108)
                    {
                        mynumber108 = z;
                        podcast108 = mypodcasts[mynumber108].Name.ToString();
                    }

                    if (x == 109)
                    {
                        mynumber109 = z;
                        podcast109 = mypodcasts[mynumber109].Name.ToString();
                    }

                    // The slots record songs in the order the enumeration of Songs presents them;
                    // this method applies no sorting of its own, so positions follow whatever
                    // order the library yields.
                    if (x == 110)
                    {
                        mynumber110 = z;
                        podcast110 = mypodcasts[mynumber110].Name.ToString();
                    }

                    if (x == 111)
                    {
                        mynumber111 = z;
                        podcast111 = mypodcasts[mynumber111].Name.ToString();
                    }

                    if (x == 112)
                    {
                        mynumber112 = z;
                        podcast112 = mypodcasts[mynumber112].Name.ToString();
                    }

                    if (x == 113)
                    {
                        mynumber113 = z;
                        podcast113 = mypodcasts[mynumber113].Name.ToString();
                    }

                    if (x == 114)
                    {
                        mynumber114 = z;
                        podcast114 = mypodcasts[mynumber114].Name.ToString();
                    }

                    if (x == 115)
                    {
                        mynumber115 = z;
                        podcast115 = mypodcasts[mynumber115].Name.ToString();
                    }

                    if (x == 116)
                    {
                        mynumber116 = z;
                        podcast116 = mypodcasts[mynumber116].Name.ToString();
                    }

                    if (x == 117)
                    {
                        mynumber117 = z;
                        podcast117 = mypodcasts[mynumber117].Name.ToString();
                    }

                    if (x == 118)
                    {
                        mynumber118 = z;
                        podcast118 = mypodcasts[mynumber118].Name.ToString();
                    }

                    if (x == 119)
                    {
                        mynumber119 = z;
                        podcast119 = mypodcasts[mynumber119].Name.ToString();
                    }

                    // Slot 120 gets the 120th match only; earlier matches are not revisited, so
                    // slots 001 to 119 stay as written earlier in this same pass.
                    if (x == 120)
                    {
                        mynumber120 = z;
                        podcast120 = mypodcasts[mynumber120].Name.ToString();
                    }

                    if (x == 121)
                    {
                        mynumber121 = z;
                        podcast121 = mypodcasts[mynumber121].Name.ToString();
                    }

                    if (x == 122)
                    {
                        mynumber122 = z;
                        podcast122 = mypodcasts[mynumber122].Name.ToString();
                    }

                    if (x == 123)
                    {
                        mynumber123 = z;
                        podcast123 = mypodcasts[mynumber123].Name.ToString();
                    }

                    if (x == 124)
                    {
                        mynumber124 = z;
                        podcast124 = mypodcasts[mynumber124].Name.ToString();
                    }

                    if (x == 125)
                    {
                        mynumber125 = z;
                        podcast125 = mypodcasts[mynumber125].Name.ToString();
                    }

                    if (x == 126)
                    {
                        mynumber126 = z;
                        podcast126 = mypodcasts[mynumber126].Name.ToString();
                    }

                    if (x == 127)
                    {
                        mynumber127 = z;
                        podcast127 = mypodcasts[mynumber127].Name.ToString();
                    }

                    if (x == 128)
                    {
                        mynumber128 = z;
                        podcast128 = mypodcasts[mynumber128].Name.ToString();
                    }

                    if (x == 129)
                    {
                        mynumber129 = z;
                        podcast129 = mypodcasts[mynumber129].Name.ToString();
                    }

                    // At 130 matches, x equals 130 on entering this test and slot 130 takes the
                    // position and name; for the 131st and later matches this block does not run
                    // again in the same pass.
                    if (x == 130)
                    {
                        mynumber130 = z;
                        podcast130 = mypodcasts[mynumber130].Name.ToString();
                    }

                    if (x == 131)
                    {
                        mynumber131 = z;
                        podcast131 = mypodcasts[mynumber131].Name.ToString();
                    }

                    if (x == 132)
                    {
                        mynumber132 = z;
                        podcast132 = mypodcasts[mynumber132].Name.ToString();
                    }

                    if (x == 133)
                    {
                        mynumber133 = z;
                        podcast133 = mypodcasts[mynumber133].Name.ToString();
                    }

                    if (x == 134)
                    {
                        mynumber134 = z;
                        podcast134 = mypodcasts[mynumber134].Name.ToString();
                    }

                    if (x == 135)
                    {
                        mynumber135 = z;
                        podcast135 = mypodcasts[mynumber135].Name.ToString();
                    }

                    if (x == 136)
                    {
                        mynumber136 = z;
                        podcast136 = mypodcasts[mynumber136].Name.ToString();
                    }

                    if (x == 137)
                    {
                        mynumber137 = z;
                        podcast137 = mypodcasts[mynumber137].Name.ToString();
                    }

                    if (x == 138)
                    {
                        mynumber138 = z;
                        podcast138 = mypodcasts[mynumber138].Name.ToString();
                    }

                    if (x == 139)
                    {
                        mynumber139 = z;
                        podcast139 = mypodcasts[mynumber139].Name.ToString();
                    }

                    // Slot 140: with every fifth song matching starting at position 4, the kth
                    // match is at position 5k minus 1, so mynumber140 becomes 699.
                    if (x == 140)
                    {
                        mynumber140 = z;
                        podcast140 = mypodcasts[mynumber140].Name.ToString();
                    }

                    if (x == 141)
                    {
                        mynumber141 = z;
                        podcast141 = mypodcasts[mynumber141].Name.ToString();
                    }

                    if (x == 142)
                    {
                        mynumber142 = z;
                        podcast142 = mypodcasts[mynumber142].Name.ToString();
                    }

                    if (x == 143)
                    {
                        mynumber143 = z;
                        podcast143 = mypodcasts[mynumber143].Name.ToString();
                    }

                    if (x == 144)
                    {
                        mynumber144 = z;
                        podcast144 = mypodcasts[mynumber144].Name.ToString();
                    }

                    if (x == 145)
                    {
                        mynumber145 = z;
                        podcast145 = mypodcasts[mynumber145].Name.ToString();
                    }

                    if (x == 146)
                    {
                        mynumber146 = z;
                        podcast146 = mypodcasts[mynumber146].Name.ToString();
                    }

                    if (x == 147)
                    {
                        mynumber147 = z;
                        podcast147 = mypodcasts[mynumber147].Name.ToString();
                    }

                    if (x == 148)
                    {
                        mynumber148 = z;
                        podcast148 = mypodcasts[mynumber148].Name.ToString();
                    }

                    if (x == 149)
                    {
                        mynumber149 = z;
                        podcast149 = mypodcasts[mynumber149].Name.ToString();
                    }

                    // Adding a song to the library ahead of existing matches shifts every later
                    // position by one on the next call, so stored mynumber values are meaningful
                    // only against the mypodcasts list built in the same call.
                    if (x == 150)
                    {
                        mynumber150 = z;
                        podcast150 = mypodcasts[mynumber150].Name.ToString();
                    }

                    if (x == 151)
                    {
                        mynumber151 = z;
                        podcast151 = mypodcasts[mynumber151].Name.ToString();
                    }

                    if (x == 152)
                    {
                        mynumber152 = z;
                        podcast152 = mypodcasts[mynumber152].Name.ToString();
                    }

                    if (x == 153)
                    {
                        mynumber153 = z;
                        podcast153 = mypodcasts[mynumber153].Name.ToString();
                    }

                    if (x == 154)
                    {
                        mynumber154 = z;
                        podcast154 = mypodcasts[mynumber154].Name.ToString();
                    }

                    if (x == 155)
                    {
                        mynumber155 = z;
                        podcast155 = mypodcasts[mynumber155].Name.ToString();
                    }

                    if (x == 156)
                    {
                        mynumber156 = z;
                        podcast156 = mypodcasts[mynumber156].Name.ToString();
                    }

                    if (x == 157)
                    {
                        mynumber157 = z;
                        podcast157 = mypodcasts[mynumber157].Name.ToString();
                    }

                    if (x == 158)
                    {
                        mynumber158 = z;
                        podcast158 = mypodcasts[mynumber158].Name.ToString();
                    }

                    if (x == 159)
                    {
                        mynumber159 = z;
                        podcast159 = mypodcasts[mynumber159].Name.ToString();
                    }

                    // Slot 160 is reached only after 159 earlier matches in this pass; on a
                    // library where all songs match, that is the song at position 159.
                    if (x == 160)
                    {
                        mynumber160 = z;
                        podcast160 = mypodcasts[mynumber160].Name.ToString();
                    }

                    if (x == 161)
                    {
                        mynumber161 = z;
                        podcast161 = mypodcasts[mynumber161].Name.ToString();
                    }

                    if (x == 162)
                    {
                        mynumber162 = z;
                        podcast162 = mypodcasts[mynumber162].Name.ToString();
                    }

                    if (x == 163)
                    {
                        mynumber163 = z;
                        podcast163 = mypodcasts[mynumber163].Name.ToString();
                    }

                    if (x == 164)
                    {
                        mynumber164 = z;
                        podcast164 = mypodcasts[mynumber164].Name.ToString();
                    }

                    if (x == 165)
                    {
                        mynumber165 = z;
                        podcast165 = mypodcasts[mynumber165].Name.ToString();
                    }

                    if (x == 166)
                    {
                        mynumber166 = z;
                        podcast166 = mypodcasts[mynumber166].Name.ToString();
                    }

                    if (x == 167)
                    {
                        mynumber167 = z;
                        podcast167 = mypodcasts[mynumber167].Name.ToString();
                    }

                    if (x == 168)
                    {
                        mynumber168 = z;
                        podcast168 = mypodcasts[mynumber168].Name.ToString();
                    }

                    if (x == 169)
                    {
                        mynumber169 = z;
                        podcast169 = mypodcasts[mynumber169].Name.ToString();
                    }

                    // Nothing here bounds the walk, so a library of any size is scanned, and z
                    // ends the loop equal to the number of songs enumerated.
                    if (x == 170)
                    {
                        mynumber170 = z;
                        podcast170 = mypodcasts[mynumber170].Name.ToString();
                    }

                    if (x == 171)
                    {
                        mynumber171 = z;
                        podcast171 = mypodcasts[mynumber171].Name.ToString();
                    }

                    if (x == 172)
                    {
                        mynumber172 = z;
                        podcast172 = mypodcasts[mynumber172].Name.ToString();
                    }

                    if (x == 173)
                    {
                        mynumber173 = z;
                        podcast173 = mypodcasts[mynumber173].Name.ToString();
                    }

                    if (x == 174)
                    {
                        mynumber174 = z;
                        podcast174 = mypodcasts[mynumber174].Name.ToString();
                    }

                    if (x == 175)
                    {
                        mynumber175 = z;
                        podcast175 = mypodcasts[mynumber175].Name.ToString();
                    }

                    if (x == 176)
                    {
                        mynumber176 = z;
                        podcast176 = mypodcasts[mynumber176].Name.ToString();
                    }

                    if (x == 177)
                    {
                        mynumber177 = z;
                        podcast177 = mypodcasts[mynumber177].Name.ToString();
                    }

                    if (x == 178)
                    {
                        mynumber178 = z;
                        podcast178 = mypodcasts[mynumber178].Name.ToString();
                    }

                    if (x == 179)
                    {
                        mynumber179 = z;
                        podcast179 = mypodcasts[mynumber179].Name.ToString();
                    }

                    // Slot 180 example with search "a": only names containing a lowercase a count
                    // toward reaching this slot, because the ordinal comparison treats an
                    // uppercase A as a different character.
                    if (x == 180)
                    {
                        mynumber180 = z;
                        podcast180 = mypodcasts[mynumber180].Name.ToString();
                    }

                    if (x == 181)
                    {
                        mynumber181 = z;
                        podcast181 = mypodcasts[mynumber181].Name.ToString();
                    }

                    if (x == 182)
                    {
                        mynumber182 = z;
                        podcast182 = mypodcasts[mynumber182].Name.ToString();
                    }

                    if (x == 183)
                    {
                        mynumber183 = z;
                        podcast183 = mypodcasts[mynumber183].Name.ToString();
                    }

                    if (x == 184)
                    {
                        mynumber184 = z;
                        podcast184 = mypodcasts[mynumber184].Name.ToString();
                    }

                    if (x == 185)
                    {
                        mynumber185 = z;
                        podcast185 = mypodcasts[mynumber185].Name.ToString();
                    }

                    if (x == 186)
                    {
                        mynumber186 = z;
                        podcast186 = mypodcasts[mynumber186].Name.ToString();
                    }

                    if (x == 187)
                    {
                        mynumber187 = z;
                        podcast187 = mypodcasts[mynumber187].Name.ToString();
                    }

                    if (x == 188)
                    {
                        mynumber188 = z;
                        podcast188 = mypodcasts[mynumber188].Name.ToString();
                    }

                    if (x == 189)
                    {
                        mynumber189 = z;
                        podcast189 = mypodcasts[mynumber189].Name.ToString();
                    }

                    // Every slot assignment reads z before the increment at the bottom of the
                    // loop; moving that increment above the slot tests would store positions one
                    // past the matching song in every slot.
                    if (x == 190)
                    {
                        mynumber190 = z;
                        podcast190 = mypodcasts[mynumber190].Name.ToString();
                    }

                    if (x == 191)
                    {
                        mynumber191 = z;
                        podcast191 = mypodcasts[mynumber191].Name.ToString();
                    }

                    if (x == 192)
                    {
                        mynumber192 = z;
                        podcast192 = mypodcasts[mynumber192].Name.ToString();
                    }

                    if (x == 193)
                    {
                        mynumber193 = z;
                        podcast193 = mypodcasts[mynumber193].Name.ToString();
                    }

                    if (x == 194)
                    {
                        mynumber194 = z;
                        podcast194 = mypodcasts[mynumber194].Name.ToString();
                    }

                    if (x == 195)
                    {
                        mynumber195 = z;
                        podcast195 = mypodcasts[mynumber195].Name.ToString();
                    }

                    if (x == 196)
                    {
                        mynumber196 = z;
                        podcast196 = mypodcasts[mynumber196].Name.ToString();
                    }

                    if (x == 197)
                    {
                        mynumber197 = z;
                        podcast197 = mypodcasts[mynumber197].Name.ToString();
                    }

                    if (x == 198)
                    {
                        mynumber198 = z;
                        podcast198 = mypodcasts[mynumber198].Name.ToString();
                    }

                    if (x == 199)
                    {
                        mynumber199 = z;
                        podcast199 = mypodcasts[mynumber199].Name.ToString();
                    }

                    // Slot 200: a library of 500 songs in which every song matches fills slots
                    // through 250 with positions 0 to 249; here mynumber200 would be 199, and the
                    // remaining 250 songs pass through without being stored.
                    if (x == 200)
                    {
                        mynumber200 = z;
                        podcast200 = mypodcasts[mynumber200].Name.ToString();
                    }

                    if (x == 201)
                    {
                        mynumber201 = z;
                        podcast201 = mypodcasts[mynumber201].Name.ToString();
                    }

                    if (x == 202)
                    {
                        mynumber202 = z;
                        podcast202 = mypodcasts[mynumber202].Name.ToString();
                    }

                    if (x == 203)
                    {
                        mynumber203 = z;
                        podcast203 = mypodcasts[mynumber203].Name.ToString();
                    }

                    if (x == 204)
                    {
                        mynumber204 = z;
                        podcast204 = mypodcasts[mynumber204].Name.ToString();
                    }

                    if (x == 205)
                    {
                        mynumber205 = z;
                        podcast205 = mypodcasts[mynumber205].Name.ToString();
                    }

                    if (x == 206)
                    {
                        mynumber206 = z;
                        podcast206 = mypodcasts[mynumber206].Name.ToString();
                    }

                    if (x == 207)
                    {
                        mynumber207 = z;
                        podcast207 = mypodcasts[mynumber207].Name.ToString();
                    }

                    if (x == 208)
                    {
                        mynumber208 = z;
                        podcast208 = mypodcasts[mynumber208].Name.ToString();
                    }

                    if (x == 209)
                    {
                        mynumber209 = z;
                        podcast209 = mypodcasts[mynumber209].Name.ToString();
                    }

                    // A write to slot 210 means the walk met at least 210 matching songs, so the
                    // list has at least 210 entries and index mynumber210, being at most the last
                    // position walked, falls inside it when the two enumerations yield the same
                    // songs.
                    if (x == 210)
                    {
                        mynumber210 = z;
                        podcast210 = mypodcasts[mynumber210].Name.ToString();
                    }

                    if (x == 211)
                    {
                        mynumber211 = z;
                        podcast211 = mypodcasts[mynumber211].Name.ToString();
                    }

                    if (x == 212)
                    {
                        mynumber212 = z;
                        podcast212 = mypodcasts[mynumber212].Name.ToString();
                    }

                    if (x == 213)
                    {
                        mynumber213 = z;
                        podcast213 = mypodcasts[mynumber213].Name.ToString();
                    }

                    if (x == 214)
                    {
                        mynumber214 = z;
                        podcast214 = mypodcasts[mynumber214].Name.ToString();
                    }

                    if (x == 215)
                    {
                        mynumber215 = z;
                        podcast215 = mypodcasts[mynumber215].Name.ToString();
                    }

                    if (x == 216)
                    {
                        mynumber216 = z;
                        podcast216 = mypodcasts[mynumber216].Name.ToString();
                    }

                    if (x == 217)
                    {
                        mynumber217 = z;
                        podcast217 = mypodcasts[mynumber217].Name.ToString();
                    }

                    if (x == 218)
                    {
                        mynumber218 = z;
                        podcast218 = mypodcasts[mynumber218].Name.ToString();
                    }

                    if (x == 219)
                    {
                        mynumber219 = z;
                        podcast219 = mypodcasts[mynumber219].Name.ToString();
                    }

                    // Slots 220 and nearby are filled only for large libraries; the test on x is
                    // still evaluated for every matching song, small library or large.
                    if (x == 220)
                    {
                        mynumber220 = z;
                        podcast220 = mypodcasts[mynumber220].Name.ToString();
                    }

                    if (x == 221)
                    {
                        mynumber221 = z;
                        podcast221 = mypodcasts[mynumber221].Name.ToString();
                    }

                    if (x == 222)
                    {
                        mynumber222 = z;
                        podcast222 = mypodcasts[mynumber222].Name.ToString();
                    }

                    if (x == 223)
                    {
                        mynumber223 = z;
                        podcast223 = mypodcasts[mynumber223].Name.ToString();
                    }

                    if (x == 224)
                    {
                        mynumber224 = z;
                        podcast224 = mypodcasts[mynumber224].Name.ToString();
                    }

                    if (x == 225)
                    {
                        mynumber225 = z;
                        podcast225 = mypodcasts[mynumber225].Name.ToString();
                    }

                    if (x == 226)
                    {
                        mynumber226 = z;
                        podcast226 = mypodcasts[mynumber226].Name.ToString();
                    }

                    if (x == 227)
                    {
                        mynumber227 = z;
                        podcast227 = mypodcasts[mynumber227].Name.ToString();
                    }

                    if (x == 228)
                    {
                        mynumber228 = z;
                        podcast228 = mypodcasts[mynumber228].Name.ToString();
                    }

                    if (x == 229)
                    {
                        mynumber229 = z;
                        podcast229 = mypodcasts[mynumber229].Name.ToString();
                    }

                    // With exactly 230 matches, this is the final write of the call, and slots 231
                    // to 250 keep their prior contents.
                    if (x == 230)
                    {
                        mynumber230 = z;
                        podcast230 = mypodcasts[mynumber230].Name.ToString();
                    }

                    if (x == 231)
                    {
                        mynumber231 = z;
                        podcast231 = mypodcasts[mynumber231].Name.ToString();
                    }

                    if (x == 232)
                    {
                        mynumber232 = z;
                        podcast232 = mypodcasts[mynumber232].Name.ToString();
                    }

                    if (x == 233)
                    {
                        mynumber233 = z;
                        podcast233 = mypodcasts[mynumber233].Name.ToString();
                    }

                    if (x == 234)
                    {
                        mynumber234 = z;
                        podcast234 = mypodcasts[mynumber234].Name.ToString();
                    }

                    if (x == 235)
                    {
                        mynumber235 = z;
                        podcast235 = mypodcasts[mynumber235].Name.ToString();
                    }

                    if (x == 236)
                    {
                        mynumber236 = z;
                        podcast236 = mypodcasts[mynumber236].Name.ToString();
                    }

                    if (x == 237)
                    {
                        mynumber237 = z;
                        podcast237 = mypodcasts[mynumber237].Name.ToString();
                    }

                    if (x == 238)
                    {
                        mynumber238 = z;
                        podcast238 = mypodcasts[mynumber238].Name.ToString();
                    }

                    if (x == 239)
                    {
                        mynumber239 = z;
                        podcast239 = mypodcasts[mynumber239].Name.ToString();
                    }

                    // Slot 240: ten slots remain after this one, so the 241st through 250th
                    // matches are the last that can still be stored in this pass.
                    if (x == 240)
                    {
                        mynumber240 = z;
                        podcast240 = mypodcasts[mynumber240].Name.ToString();
                    }

                    if (x == 241)
                    {
                        mynumber241 = z;
                        podcast241 = mypodcasts[mynumber241].Name.ToString();
                    }

                    if (x == 242)
                    {
                        mynumber242 = z;
                        podcast242 = mypodcasts[mynumber242].Name.ToString();
                    }

                    if (x == 243)
                    {
                        mynumber243 = z;
                        podcast243 = mypodcasts[mynumber243].Name.ToString();
                    }

                    if (x == 244)
                    {
                        mynumber244 = z;
                        podcast244 = mypodcasts[mynumber244].Name.ToString();
                    }

                    if (x == 245)
                    {
                        mynumber245 = z;
                        podcast245 = mypodcasts[mynumber245].Name.ToString();
                    }

                    if (x == 246)
                    {
                        mynumber246 = z;
                        podcast246 = mypodcasts[mynumber246].Name.ToString();
                    }

                    if (x == 247)
                    {
                        mynumber247 = z;
                        podcast247 = mypodcasts[mynumber247].Name.ToString();
                    }

                    if (x == 248)
                    {
                        mynumber248 = z;
                        podcast248 = mypodcasts[mynumber248].Name.ToString();
                    }

                    if (x == 249)
                    {
                        mynumber249 = z;
                        podcast249 = mypodcasts[mynumber249].Name.ToString();
                    }

                    // This is the last slot. Matches after the 250th still raise x to 251 and
                    // beyond, but no test matches those values, so those songs never receive a
                    // slot and are reachable only through mypodcasts.
                    if (x == 250)
                    {
                        // When set, mynumber250 is the position of the 250th match, at least 249
                        // by the ordering rule, and the largest position any slot holds after this
                        // pass.
                        mynumber250 = z;
                        podcast250 = mypodcasts[mynumber250].Name.ToString();
                    }
                }
                // z advances once per song whether it matched or not, keeping it equal to the
                // position of the next song in the walk; it sits after the match block so that the
                // slots above see the current song's position.
                z++;
            }
        }
    }
}
