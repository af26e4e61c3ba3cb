/*
 * Searches the device picture library for the screen's search text and records up to 250 results
 * in numbered fields. Each call opens a new MediaLibrary and copies every picture into the
 * pictures list in enumeration order. It then joins each picture's date, parent album, album and
 * file name into one lowercase string and tests that string with Contains. The Nth match writes
 * its position in pictures to mynumberNNN and its searchable text to pictureNNN. search has to be
 * assigned before InitializeMediaLibrary runs, and the pictures list and the slot fields are the
 * state the call leaves on the screen object.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace ZuneTools
{
    partial class PictureScreen_Search : GameScreen
    {
		
		
		/// <summary>
		/// Rebuilds the picture list from the device library and fills the numbered result slots
		/// for pictures whose text contains search. Every picture goes into pictures, matching or
		/// not. Only the mynumberNNN and pictureNNN fields pick out the matches. This method writes
		/// only the slots it reaches. It never clears the others, so a slot above the current match
		/// count keeps whatever it held before the call.
		/// </summary>
		public void InitializeMediaLibrary()
		{
			// A new MediaLibrary is opened on every call, so the results always reflect the
			// library as it is at the time of the search.
			mediaLibrary = new MediaLibrary();

            // The list is sized to the library count up front so that adding every picture in the
            // loop below never needs to grow it.
            pictures = new List<Picture>(mediaLibrary.Pictures.Count);

            // This is the position of the current picture in pictures. It counts every picture,
            // not only matches, so a stored slot index can be used directly on pictures or on
            // mediaLibrary.Pictures in enumeration order.
            int pictureindex = 0;
			// This is the running match count that picks which numbered slot receives the current
			// match. It is advanced once per match before the slot checks, so each check compares
			// against the count that includes the picture being processed.
			int matchcount = 0;
			// Each pass runs four steps in a fixed order. It adds the picture to pictures, builds
			// its search text, tests the text and records a match, then advances pictureindex. The
			// loop always visits the whole library, even after all 250 slots are filled, so
			// pictures ends up holding every picture. If a step throws, for example Contains on a
			// null search, the loop stops partway and the fields keep what this call had written
			// so far. With an empty library the body never runs, pictures stays empty and no slot
			// is written.
			foreach (Picture picture in mediaLibrary.Pictures)
			{
				// Add to list
				pictures.Add(picture);
				
				// The search text is built as date, then " || ", then parent album, album and file
				// name joined by backslashes, all lowercased. For example, parent album
				// "Pictures", album "Camera Roll" and file "IMG_01.jpg" give "<date> ||
				// pictures\camera roll\img_01.jpg". Because the fields are joined into one string,
				// a term can match across a boundary. "roll\img" matches the end of the album name
				// plus the start of the file name, and a term containing " || " or a backslash can
				// match the separators themselves. Date.ToString() and ToLower() both use the
				// current culture, so the date part and the casing depend on the device settings.
				string combined = picture.Date.ToString().ToLower() + " || " + picture.Album.Parent.Name.ToLower()
					 + @"\" + picture.Album.Name.ToLower() + @"\" + picture.Name.ToLower();

				// string.Contains is an ordinal, case-sensitive comparison. Since combined is all
				// lowercase, search has to be lowercase too, or letters that have an upper-case
				// form will never match. An empty search is contained in every string, so every
				// picture counts as a match. A null search makes Contains throw
				// ArgumentNullException.
				if (combined.Contains(search))
				{
					// The count rises for every match, including those past the last numbered
					// slot, so after the loop it reflects all matches rather than only the stored
					// ones.
					matchcount++;


					// The first match lands here. Take pictures A, B and C where only B and C
					// contain the term. A is added at index 0 and skipped. B is added at index 1
					// and raises the count to 1, so this block stores 1 in mynumber001. C later
					// raises the count to 2 for the next block.
					if (matchcount == 1)
					{
						// Reading pictures at pictureindex is valid only because the picture was
						// added to the list above, before this check. Moving the Add below the
						// match handling would make this index point one past the end of the list.
						mynumber001 = pictureindex;
						// The slot text is built in exactly the same format as combined, so it is
						// the same string that was searched. If the format at the top of the loop
						// changes, every slot text has to change with it, or the results screen
						// will show text that differs from what was matched.
						picture001 =       pictures[mynumber001].Date.ToString().ToLower() + " || " +       pictures[mynumber001].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber001].Album.Name.ToLower() + @"\" + pictures[mynumber001].Name.ToLower();
					}
						
					// The slot checks are separate if statements rather than else-if. Each match
					// therefore evaluates all 250 comparisons, but at most one can be true because
					// the count holds a single value at that point.
					if (matchcount == 2)
					{
						// Each mynumberNNN slot stores a position in pictures, not the Picture
						// itself. The position stays meaningful only while pictures keeps the
						// order in which mediaLibrary.Pictures was enumerated.
						mynumber002 = pictureindex;
						// pictures[mynumber002] here is the same object as picture, so this text
						// equals combined for the current iteration.
						picture002 =       pictures[mynumber002].Date.ToString().ToLower() + " || " +       pictures[mynumber002].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber002].Album.Name.ToLower() + @"\" + pictures[mynumber002].Name.ToLower();
					}
					// Slot 3 takes the third match. If the matches fall at positions 2, 5 and 9 in
					// the library, the count reaches 3 while pictureindex is 9. mynumber003
					// therefore becomes 9, a position in the full list rather than a count of
					// matches.
					if (matchcount == 3)
					{
						// The index is assigned before the text on the next line because the text
						// is read back through pictures[mynumber003]. With the two statements
						// swapped, the text would be built from the index the field held before.
						// After an earlier call, that index can name a different picture or lie
						// beyond the end of the rebuilt list.
						mynumber003 = pictureindex;
						// For a match in album "Holiday" under parent album "Pictures" with file
						// "beach.jpg", this text ends in "|| pictures\holiday\beach.jpg", the same
						// characters that Contains was just run on.
						picture003 =       pictures[mynumber003].Date.ToString().ToLower() + " || " +       pictures[mynumber003].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber003].Album.Name.ToLower() + @"\" + pictures[mynumber003].Name.ToLower();
					}
					// The fourth match arrives here. With an empty search every picture matches,
					// so the count is always pictureindex plus one, and slot 4 stores 3, the
					// fourth picture in enumeration order.
					if (matchcount == 4)
					{
						// mynumber004 and picture004 are written together in one block. Whenever
						// this slot is reached in a call, the two fields describe the same picture
						// afterwards.
						mynumber004 = pictureindex;
						// Date.ToString() and each ToLower() run again here instead of reusing
						// combined, so every filled slot allocates a second copy of a string that
						// was already built for the test.
						picture004 =       pictures[mynumber004].Date.ToString().ToLower() + " || " +       pictures[mynumber004].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber004].Album.Name.ToLower() + @"\" + pictures[mynumber004].Name.ToLower();
					}
					// If every other picture matches, starting with the first, the matches sit at
					// positions 0, 2, 4, 6 and 8, and this fifth slot stores 8. In general that
					// pattern gives slot N the value 2 × (N − 1).
					if (matchcount == 5)
					{
						mynumber005 = pictureindex;
						// The whole combined string is tested, so a term such as "beach" fills
						// this slot whether it occurs in the parent album, the album or the file
						// name. The stored text keeps all three, which shows where the term
						// occurred.
						picture005 =       pictures[mynumber005].Date.ToString().ToLower() + " || " +       pictures[mynumber005].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber005].Album.Name.ToLower() + @"\" + pictures[mynumber005].Name.ToLower();
					}
					// The sixth match. Because the if statements are independent, this test still
					// runs for the picture that just filled slot 5, but it is true only when the
					// count is exactly 6.
					if (matchcount == 6)
					{
						// Slots written in one call get strictly increasing indices, because
						// pictureindex only grows and each match raises the count by one. When
						// both come from the same pass, mynumber006 is above mynumber005.
						mynumber006 = pictureindex;
						picture006 =       pictures[mynumber006].Date.ToString().ToLower() + " || " +       pictures[mynumber006].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber006].Album.Name.ToLower() + @"\" + pictures[mynumber006].Name.ToLower();
					}
					// The gap between neighbouring slots counts the pictures skipped between
					// matches. If mynumber006 is 10 and the next match is at 14, this slot stores
					// 14, and the pictures at 11, 12 and 13 did not contain the term.
					if (matchcount == 7)
					{
						mynumber007 = pictureindex;
						picture007 =       pictures[mynumber007].Date.ToString().ToLower() + " || " +       pictures[mynumber007].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber007].Album.Name.ToLower() + @"\" + pictures[mynumber007].Name.ToLower();
					}
					// Two pictures with the same date, album path and file name both match and
					// fill separate slots. Their pictureNNN texts are then identical, and only the
					// mynumberNNN values, for example 3 and 8, tell them apart.
					if (matchcount == 8)
					{
						mynumber008 = pictureindex;
						// Only the immediate parent album and the album itself go into the text. A
						// picture nested two levels down shows no grandparent name here, and a
						// term naming only that higher level does not match it.
						picture008 =       pictures[mynumber008].Date.ToString().ToLower() + " || " +       pictures[mynumber008].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber008].Album.Name.ToLower() + @"\" + pictures[mynumber008].Name.ToLower();
					}
					// A picture can fill at most one slot per call. The count rises once when the
					// picture matches, and only one of these tests can equal that value.
					if (matchcount == 9)
					{
						mynumber009 = pictureindex;
						picture009 =       pictures[mynumber009].Date.ToString().ToLower() + " || " +       pictures[mynumber009].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber009].Album.Name.ToLower() + @"\" + pictures[mynumber009].Name.ToLower();
					}
					// If every third picture matches, at positions 0, 3, 6 and so on, the tenth
					// match sits at 27, so mynumber010 receives 27.
					if (matchcount == 10)
					{
						mynumber010 = pictureindex;
						// A search such as "IMG" never brings a picture here on its letters,
						// because the compared text is lowercase. "img" does match a file named
						// IMG_10.jpg, whose text ends in "img_10.jpg".
						picture010 =       pictures[mynumber010].Date.ToString().ToLower() + " || " +       pictures[mynumber010].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber010].Album.Name.ToLower() + @"\" + pictures[mynumber010].Name.ToLower();
					}
					// If the current search finds only 10 pictures, the count never reaches 11.
					// Slot 11 then still holds the index and text from an earlier search that
					// found more.
					if (matchcount == 11)
					{
						mynumber011 = pictureindex;
						picture011 =       pictures[mynumber011].Date.ToString().ToLower() + " || " +       pictures[mynumber011].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber011].Album.Name.ToLower() + @"\" + pictures[mynumber011].Name.ToLower();
					}
					// For a library of 1,000 pictures that all match, the independent tests add up
					// to 250,000 integer comparisons in one call, while only 250 of the blocks
					// ever run.
					if (matchcount == 12)
					{
						mynumber012 = pictureindex;
						picture012 =       pictures[mynumber012].Date.ToString().ToLower() + " || " +       pictures[mynumber012].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber012].Album.Name.ToLower() + @"\" + pictures[mynumber012].Name.ToLower();
					}
					// Reaching this slot means slots 1 to 12 were already written earlier in the
					// same pass, because the count starts at zero and climbs by exactly one per
					// matching picture.
					if (matchcount == 13)
					{
						mynumber013 = pictureindex;
						picture013 =       pictures[mynumber013].Date.ToString().ToLower() + " || " +       pictures[mynumber013].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber013].Album.Name.ToLower() + @"\" + pictures[mynumber013].Name.ToLower();
					}
					// Because the fields are joined into one string, a term that spans a boundary
					// can land here. "holiday\beach" matches album "Holiday" followed by file
					// "beach.jpg", although neither field contains it alone.
					if (matchcount == 14)
					{
						mynumber014 = pictureindex;
						picture014 =       pictures[mynumber014].Date.ToString().ToLower() + " || " +       pictures[mynumber014].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber014].Album.Name.ToLower() + @"\" + pictures[mynumber014].Name.ToLower();
					}
					// A term made only of separator characters, such as "||" or a single
					// backslash, occurs in every combined string. Like an empty search, it makes
					// every picture a match, so slot 15 takes the picture at index 14.
					if (matchcount == 15)
					{
						mynumber015 = pictureindex;
						picture015 =       pictures[mynumber015].Date.ToString().ToLower() + " || " +       pictures[mynumber015].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber015].Album.Name.ToLower() + @"\" + pictures[mynumber015].Name.ToLower();
					}
					// The date part comes from Date.ToString() under the current culture, so a
					// search for digits can match inside the date text. The same term can fill
					// this slot on one device and leave it unreached on another with different
					// settings.
					if (matchcount == 16)
					{
						mynumber016 = pictureindex;
						picture016 =       pictures[mynumber016].Date.ToString().ToLower() + " || " +       pictures[mynumber016].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber016].Album.Name.ToLower() + @"\" + pictures[mynumber016].Name.ToLower();
					}
					// If Album or Album.Parent were null for some picture, building combined would
					// throw NullReferenceException before this test. The loop would end with only
					// the slots for earlier pictures written.
					if (matchcount == 17)
					{
						mynumber017 = pictureindex;
						picture017 =       pictures[mynumber017].Date.ToString().ToLower() + " || " +       pictures[mynumber017].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber017].Album.Name.ToLower() + @"\" + pictures[mynumber017].Name.ToLower();
					}
					// When the first picture in the library is the only one that does not match,
					// every later match is shifted by one position. This eighteenth slot then
					// stores 18 instead of the 17 an empty search would give.
					if (matchcount == 18)
					{
						mynumber018 = pictureindex;
						picture018 =       pictures[mynumber018].Date.ToString().ToLower() + " || " +       pictures[mynumber018].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber018].Album.Name.ToLower() + @"\" + pictures[mynumber018].Name.ToLower();
					}
					if (matchcount == 19)
					{
						mynumber019 = pictureindex;
						picture019 =       pictures[mynumber019].Date.ToString().ToLower() + " || " +       pictures[mynumber019].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber019].Album.Name.ToLower() + @"\" + pictures[mynumber019].Name.ToLower();
					}
					// Slot 20 is reached only after 20 matches. In a library of 30 pictures where
					// the last 20 match, the first of them fills slot 1 with index 10, and this
					// slot stores 29, the last picture.
					if (matchcount == 20)
					{
						mynumber020 = pictureindex;
						// The text is rebuilt from the list entry rather than copied from
						// combined. Its format therefore has to stay in step with the test string
						// by hand, character for character, including " || " and the backslashes.
						picture020 =       pictures[mynumber020].Date.ToString().ToLower() + " || " +       pictures[mynumber020].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber020].Album.Name.ToLower() + @"\" + pictures[mynumber020].Name.ToLower();
					}
					// The count is a plain int, compared here by value. A library with millions of
					// pictures still stays far below its range, so the count grows past this slot
					// without wrapping.
					if (matchcount == 21)
					{
						mynumber021 = pictureindex;
						picture021 =       pictures[mynumber021].Date.ToString().ToLower() + " || " +       pictures[mynumber021].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber021].Album.Name.ToLower() + @"\" + pictures[mynumber021].Name.ToLower();
					}
					// A search of a single space matches every picture, because the " || "
					// separator contains spaces. Slot 22 then records index 21, exactly as with an
					// empty search.
					if (matchcount == 22)
					{
						mynumber022 = pictureindex;
						picture022 =       pictures[mynumber022].Date.ToString().ToLower() + " || " +       pictures[mynumber022].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber022].Album.Name.ToLower() + @"\" + pictures[mynumber022].Name.ToLower();
					}
					// When the 23rd match is a picture whose album name is empty, the text still
					// carries both backslashes, as in "|| pictures\\photo.jpg", so the stored
					// string keeps its three-part shape.
					if (matchcount == 23)
					{
						mynumber023 = pictureindex;
						picture023 =       pictures[mynumber023].Date.ToString().ToLower() + " || " +       pictures[mynumber023].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber023].Album.Name.ToLower() + @"\" + pictures[mynumber023].Name.ToLower();
					}
					// Suppose matches occur only at positions 100 to 123. The first fills slot 1
					// with 100, and this 24th slot stores 123, so the index can far exceed the
					// slot number.
					if (matchcount == 24)
					{
						mynumber024 = pictureindex;
						picture024 =       pictures[mynumber024].Date.ToString().ToLower() + " || " +       pictures[mynumber024].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber024].Album.Name.ToLower() + @"\" + pictures[mynumber024].Name.ToLower();
					}
					// A search ending in a backslash, such as "camera roll\", matches when either
					// the parent album name or the album name ends in "camera roll". Both are
					// followed by a backslash in the combined string.
					if (matchcount == 25)
					{
						mynumber025 = pictureindex;
						picture025 =       pictures[mynumber025].Date.ToString().ToLower() + " || " +       pictures[mynumber025].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber025].Album.Name.ToLower() + @"\" + pictures[mynumber025].Name.ToLower();
					}
					// A search starting with a backslash, such as "\img", matches pictures whose
					// album name or file name starts with "img". Both fields are preceded by a
					// backslash, while the parent name is preceded by " || ".
					if (matchcount == 26)
					{
						mynumber026 = pictureindex;
						picture026 =       pictures[mynumber026].Date.ToString().ToLower() + " || " +       pictures[mynumber026].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber026].Album.Name.ToLower() + @"\" + pictures[mynumber026].Name.ToLower();
					}
					// "|| pictures" matches every picture whose parent album name starts with
					// "pictures", because the parent name follows the separator directly. Slot 27
					// then holds the 27th such picture in enumeration order.
					if (matchcount == 27)
					{
						mynumber027 = pictureindex;
						picture027 =       pictures[mynumber027].Date.ToString().ToLower() + " || " +       pictures[mynumber027].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber027].Album.Name.ToLower() + @"\" + pictures[mynumber027].Name.ToLower();
					}
					// When the search succeeds for exactly 28 pictures, this is the last slot
					// written in the call. Every block from 29 onward keeps the values of any
					// earlier search that went further.
					if (matchcount == 28)
					{
						mynumber028 = pictureindex;
						picture028 =       pictures[mynumber028].Date.ToString().ToLower() + " || " +       pictures[mynumber028].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber028].Album.Name.ToLower() + @"\" + pictures[mynumber028].Name.ToLower();
					}
					// The count and the index advance independently. The count moves only on
					// matches, the index on every picture, so at this slot pictureindex is at
					// least 28 and mynumber029 is at least 28.
					if (matchcount == 29)
					{
						mynumber029 = pictureindex;
						picture029 =       pictures[mynumber029].Date.ToString().ToLower() + " || " +       pictures[mynumber029].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber029].Album.Name.ToLower() + @"\" + pictures[mynumber029].Name.ToLower();
					}
					// Slot 30 is reached on the 30th match. An empty library, or a search matching
					// fewer than 30 pictures, leaves this block unexecuted for the whole call.
					if (matchcount == 30)
					{
						mynumber030 = pictureindex;
						picture030 =       pictures[mynumber030].Date.ToString().ToLower() + " || " +       pictures[mynumber030].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber030].Album.Name.ToLower() + @"\" + pictures[mynumber030].Name.ToLower();
					}
					// pictures was created with capacity equal to the library count. By the time
					// the 31st match is handled, adding it has not resized the list, and the index
					// stored here addresses an entry already present.
					if (matchcount == 31)
					{
						mynumber031 = pictureindex;
						picture031 =       pictures[mynumber031].Date.ToString().ToLower() + " || " +       pictures[mynumber031].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber031].Album.Name.ToLower() + @"\" + pictures[mynumber031].Name.ToLower();
					}
					// Slot 32 takes the 32nd match. With matches at every fourth picture, starting
					// at 0, that is position 4 × 31 = 124.
					if (matchcount == 32)
					{
						mynumber032 = pictureindex;
						picture032 =       pictures[mynumber032].Date.ToString().ToLower() + " || " +       pictures[mynumber032].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber032].Album.Name.ToLower() + @"\" + pictures[mynumber032].Name.ToLower();
						
					}
					// Only the match order decides which slot a picture gets, never its date or
					// name. A picture that is 33rd in enumeration order among matches fills this
					// slot regardless of how the library sorts it elsewhere.
					if (matchcount == 33)
					{
						mynumber033 = pictureindex;
						picture033 =       pictures[mynumber033].Date.ToString().ToLower() + " || " +       pictures[mynumber033].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber033].Album.Name.ToLower() + @"\" + pictures[mynumber033].Name.ToLower();
					}
					// After slot 34 is written, its index stays fixed for the rest of the call.
					// Later iterations change pictureindex and the count, but no other block
					// writes mynumber034 or picture034.
					if (matchcount == 34)
					{
						mynumber034 = pictureindex;
						picture034 =       pictures[mynumber034].Date.ToString().ToLower() + " || " +       pictures[mynumber034].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber034].Album.Name.ToLower() + @"\" + pictures[mynumber034].Name.ToLower();
					}
					// With an empty search on a library of exactly 35 pictures, this slot takes
					// the last picture, at index 34. The loop then ends, so slots 36 to 250 keep
					// their previous values.
					if (matchcount == 35)
					{
						mynumber035 = pictureindex;
						picture035 =       pictures[mynumber035].Date.ToString().ToLower() + " || " +       pictures[mynumber035].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber035].Album.Name.ToLower() + @"\" + pictures[mynumber035].Name.ToLower();
					}
					// A search term longer than a picture's combined string can never match it, so
					// long, specific terms reach slot 36 only on libraries with at least 36
					// pictures that contain the whole term.
					if (matchcount == 36)
					{
						mynumber036 = pictureindex;
						picture036 =       pictures[mynumber036].Date.ToString().ToLower() + " || " +       pictures[mynumber036].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber036].Album.Name.ToLower() + @"\" + pictures[mynumber036].Name.ToLower();
					}
					// Slot 37 stores the 37th match. If matches sit at 0 to 9 and then at every
					// tenth picture from 20, the 11th match is at 20 and the 37th is at 20 + 26 ×
					// 10 = 280.
					if (matchcount == 37)
					{
						mynumber037 = pictureindex;
						picture037 =       pictures[mynumber037].Date.ToString().ToLower() + " || " +       pictures[mynumber037].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber037].Album.Name.ToLower() + @"\" + pictures[mynumber037].Name.ToLower();
					}
					// The search text includes the date, so a term taken from the date portion can
					// gather many pictures taken on one day. The 38th of them, in library order,
					// lands here.
					if (matchcount == 38)
					{
						mynumber038 = pictureindex;
						picture038 =       pictures[mynumber038].Date.ToString().ToLower() + " || " +       pictures[mynumber038].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber038].Album.Name.ToLower() + @"\" + pictures[mynumber038].Name.ToLower();
					}
					// Each string built here is a new lowercase copy. Writing picture039 replaces
					// the field's reference from an earlier call, and the earlier string is no
					// longer held by this slot.
					if (matchcount == 39)
					{
						mynumber039 = pictureindex;
						picture039 =       pictures[mynumber039].Date.ToString().ToLower() + " || " +       pictures[mynumber039].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber039].Album.Name.ToLower() + @"\" + pictures[mynumber039].Name.ToLower();
					}
					// Slot 40 is written only if 40 matches occur before the loop ends. If
					// Contains throws on some picture, the slots for matches found before it
					// remain written, and this one may not be.
					if (matchcount == 40)
					{
						mynumber040 = pictureindex;
						picture040 =       pictures[mynumber040].Date.ToString().ToLower() + " || " +       pictures[mynumber040].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber040].Album.Name.ToLower() + @"\" + pictures[mynumber040].Name.ToLower();
					}
					// Duplicate pictures in the library are not merged. If one picture appears
					// twice in enumeration, both entries can match and fill, for example, slots 40
					// and 41 with adjacent indices.
					if (matchcount == 41)
					{
						mynumber041 = pictureindex;
						picture041 =       pictures[mynumber041].Date.ToString().ToLower() + " || " +       pictures[mynumber041].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber041].Album.Name.ToLower() + @"\" + pictures[mynumber041].Name.ToLower();
					}
					// The 42nd match. With the first 41 matches at indices 0 to 40 and a gap of 5
					// non-matching pictures after them, this slot stores 46.
					if (matchcount == 42)
					{
						mynumber042 = pictureindex;
						picture042 =       pictures[mynumber042].Date.ToString().ToLower() + " || " +       pictures[mynumber042].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber042].Album.Name.ToLower() + @"\" + pictures[mynumber042].Name.ToLower();
					}
					// Contains compares characters ordinally, so accented and unaccented letters
					// are different. "cafe" does not match an album named "Café" at this or any
					// other slot.
					if (matchcount == 43)
					{
						mynumber043 = pictureindex;
						picture043 =       pictures[mynumber043].Date.ToString().ToLower() + " || " +       pictures[mynumber043].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber043].Album.Name.ToLower() + @"\" + pictures[mynumber043].Name.ToLower();
					}
					// Slot 44 follows the same pattern as every slot: index first, text second. A
					// slot's text is always built from the index stored just above it in the same
					// block.
					if (matchcount == 44)
					{
						mynumber044 = pictureindex;
						picture044 =       pictures[mynumber044].Date.ToString().ToLower() + " || " +       pictures[mynumber044].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber044].Album.Name.ToLower() + @"\" + pictures[mynumber044].Name.ToLower();
					}
					// If the search matches 45 pictures, this block runs for the last of them and
					// the count ends at 45. Nothing marks slot 45 as the final result, and slot 46
					// may still hold an earlier value.
					if (matchcount == 45)
					{
						mynumber045 = pictureindex;
						picture045 =       pictures[mynumber045].Date.ToString().ToLower() + " || " +       pictures[mynumber045].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber045].Album.Name.ToLower() + @"\" + pictures[mynumber045].Name.ToLower();
					}
					// Slot 46 takes the 46th match. With every other picture matching from
					// position 1, matches are 1, 3, 5 and so on, so this slot stores 2 × 46 − 1 =
					// 91.
					if (matchcount == 46)
					{
						mynumber046 = pictureindex;
						picture046 =       pictures[mynumber046].Date.ToString().ToLower() + " || " +       pictures[mynumber046].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber046].Album.Name.ToLower() + @"\" + pictures[mynumber046].Name.ToLower();
					}
					// Because pictures is replaced on every call, mynumber047 from one call and
					// pictures from the next refer to different lists. Only slots written in the
					// latest call index into the current pictures.
					if (matchcount == 47)
					{
						mynumber047 = pictureindex;
						picture047 =       pictures[mynumber047].Date.ToString().ToLower() + " || " +       pictures[mynumber047].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber047].Album.Name.ToLower() + @"\" + pictures[mynumber047].Name.ToLower();
					}
					// The test runs only after pictures.Add, so pictures[pictureindex] is the
					// current picture when the 48th match is stored. pictures.Count is
					// pictureindex + 1 at that moment.
					if (matchcount == 48)
					{
						mynumber048 = pictureindex;
						picture048 =       pictures[mynumber048].Date.ToString().ToLower() + " || " +       pictures[mynumber048].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber048].Album.Name.ToLower() + @"\" + pictures[mynumber048].Name.ToLower();
					}
					// A term such as "roll\img" spans an album name and a file name. If 49
					// pictures in a "Camera Roll" album have names starting with "IMG", the 49th
					// of them fills this slot.
					if (matchcount == 49)
					{
						mynumber049 = pictureindex;
					    picture049 =       pictures[mynumber049].Date.ToString().ToLower() + " || " +       pictures[mynumber049].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber049].Album.Name.ToLower() + @"\" + pictures[mynumber049].Name.ToLower();
					}
					// Slot 50 is reached on the 50th match. Half of the 100 slots below slot 101
					// are full at this point, and the loop keeps scanning the remaining pictures
					// in the same pass.
					if (matchcount == 50)
					{
						mynumber050 = pictureindex;
						picture050 =       pictures[mynumber050].Date.ToString().ToLower() + " || " +       pictures[mynumber050].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber050].Album.Name.ToLower() + @"\" + pictures[mynumber050].Name.ToLower();
					}
					// With an empty search, slot 51 stores index 50 and its text is the 51st
					// picture's combined string. Every picture then has a slot up to 250.
					if (matchcount == 51)
					{
						mynumber051 = pictureindex;
						picture051 =       pictures[mynumber051].Date.ToString().ToLower() + " || " +       pictures[mynumber051].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber051].Album.Name.ToLower() + @"\" + pictures[mynumber051].Name.ToLower();
					}
					// The 52nd match sets this slot. If all matches come from one album, their
					// texts share the same parent and album part and differ only in date and file
					// name.
					if (matchcount == 52)
					{
						mynumber052 = pictureindex;
						picture052 =       pictures[mynumber052].Date.ToString().ToLower() + " || " +       pictures[mynumber052].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber052].Album.Name.ToLower() + @"\" + pictures[mynumber052].Name.ToLower();
					}
					// Only a count of exactly 53 enters this block. A picture that raises the
					// count to 54 skips it and falls through to the next test.
					if (matchcount == 53)
					{
						mynumber053 = pictureindex;
						picture053 =       pictures[mynumber053].Date.ToString().ToLower() + " || " +       pictures[mynumber053].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber053].Album.Name.ToLower() + @"\" + pictures[mynumber053].Name.ToLower();
					}
					// With matches at positions 10, 20, 30 and so on, the 54th match is at 540, so
					// mynumber054 receives 540.
					if (matchcount == 54)
					{
						mynumber054 = pictureindex;
						picture054 =       pictures[mynumber054].Date.ToString().ToLower() + " || " +       pictures[mynumber054].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber054].Album.Name.ToLower() + @"\" + pictures[mynumber054].Name.ToLower();
					}
					// Slot 55 keeps the order the library enumerates pictures in. Sorting pictures
					// after this call would leave mynumber055 naming whatever picture then sits at
					// that position.
					if (matchcount == 55)
					{
						mynumber055 = pictureindex;
						picture055 =       pictures[mynumber055].Date.ToString().ToLower() + " || " +       pictures[mynumber055].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber055].Album.Name.ToLower() + @"\" + pictures[mynumber055].Name.ToLower();
					}
					// A search of "\" matches every picture, as every combined string has two
					// backslashes. Slot 56 then stores index 55.
					if (matchcount == 56)
					{
						mynumber056 = pictureindex;
						picture056 =       pictures[mynumber056].Date.ToString().ToLower() + " || " +       pictures[mynumber056].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber056].Album.Name.ToLower() + @"\" + pictures[mynumber056].Name.ToLower();
					}
					// For the 57th match, the count is read once per test. Since no block changes
					// it, all remaining tests in this pass see 57.
					if (matchcount == 57)
					{
						mynumber057 = pictureindex;
						picture057 =       pictures[mynumber057].Date.ToString().ToLower() + " || " +       pictures[mynumber057].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber057].Album.Name.ToLower() + @"\" + pictures[mynumber057].Name.ToLower();
					}
					// Slot 58 is written once per call at most. Even if every later picture
					// matches, the count has moved past 58 and this block does not run again until
					// the next call.
					if (matchcount == 58)
					{
						mynumber058 = pictureindex;
						picture058 =       pictures[mynumber058].Date.ToString().ToLower() + " || " +       pictures[mynumber058].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber058].Album.Name.ToLower() + @"\" + pictures[mynumber058].Name.ToLower();
					}
					// The parent album and album names are compared as they come from the library,
					// lowercased. Leading or trailing spaces in those names are part of the
					// searchable text for this and every slot.
					if (matchcount == 59)
					{
						mynumber059 = pictureindex;
						picture059 =       pictures[mynumber059].Date.ToString().ToLower() + " || " +       pictures[mynumber059].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber059].Album.Name.ToLower() + @"\" + pictures[mynumber059].Name.ToLower();
					}
					// When the 60th match is found at index 199, slot 60 gets 199. That is also
					// the number of pictures enumerated before it, matching or not.
					if (matchcount == 60)
					{
						mynumber060 = pictureindex;
						picture060 =       pictures[mynumber060].Date.ToString().ToLower() + " || " +       pictures[mynumber060].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber060].Album.Name.ToLower() + @"\" + pictures[mynumber060].Name.ToLower();
					}
					// Before the first call, a slot that no call has reached holds whatever its
					// fields were initialised to. This block is the only place in the method that
					// sets slot 61.
					if (matchcount == 61)
					{
						mynumber061 = pictureindex;
						picture061 =       pictures[mynumber061].Date.ToString().ToLower() + " || " +       pictures[mynumber061].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber061].Album.Name.ToLower() + @"\" + pictures[mynumber061].Name.ToLower();
					}
					// With the first 61 pictures not matching and the rest matching, the 62nd
					// match is at 61 + 61 = 122, so this slot stores 122.
					if (matchcount == 62)
					{
						mynumber062 = pictureindex;
						picture062 =       pictures[mynumber062].Date.ToString().ToLower() + " || " +       pictures[mynumber062].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber062].Album.Name.ToLower() + @"\" + pictures[mynumber062].Name.ToLower();
					}
					// A picture whose date text happens to contain the term matches even when its
					// names do not. Slot 63 can therefore hold a picture chosen only by its date.
					if (matchcount == 63)
					{
						mynumber063 = pictureindex;
						picture063 =       pictures[mynumber063].Date.ToString().ToLower() + " || " +       pictures[mynumber063].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber063].Album.Name.ToLower() + @"\" + pictures[mynumber063].Name.ToLower();
					}
					// Slot 64 takes the 64th match. With matches at every eighth picture from 0,
					// its index is 8 × 63 = 504.
					if (matchcount == 64)
					{
						mynumber064 = pictureindex;
						picture064 =       pictures[mynumber064].Date.ToString().ToLower() + " || " +       pictures[mynumber064].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber064].Album.Name.ToLower() + @"\" + pictures[mynumber064].Name.ToLower();
					}
					// Each block repeats the same three-part expression. If a field is added to
					// combined, slot 65's text, like every other, needs the same addition to stay
					// equal to the searched string.
					if (matchcount == 65)
					{
						mynumber065 = pictureindex;
						picture065 =       pictures[mynumber065].Date.ToString().ToLower() + " || " +       pictures[mynumber065].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber065].Album.Name.ToLower() + @"\" + pictures[mynumber065].Name.ToLower();
					}
					// The 66th match. If the search matches only pictures in one album of 66
					// pictures that comes last in the library, slot 1 holds that album's first
					// index and this slot its last.
					if (matchcount == 66)
					{
						mynumber066 = pictureindex;
						picture066 =       pictures[mynumber066].Date.ToString().ToLower() + " || " +       pictures[mynumber066].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber066].Album.Name.ToLower() + @"\" + pictures[mynumber066].Name.ToLower();
					}
					// Slot 67 is one of 250 separate fields, so results beyond the first few are
					// reached only through these numbered names and not through a collection.
					if (matchcount == 67)
					{
						mynumber067 = pictureindex;
						picture067 =       pictures[mynumber067].Date.ToString().ToLower() + " || " +       pictures[mynumber067].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber067].Album.Name.ToLower() + @"\" + pictures[mynumber067].Name.ToLower();
					}
					// With an empty search on a library of 68 pictures, this slot takes the last
					// one, at index 67, and no higher slot is written in that call.
					if (matchcount == 68)
					{
						mynumber068 = pictureindex;
						picture068 =       pictures[mynumber068].Date.ToString().ToLower() + " || " +       pictures[mynumber068].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber068].Album.Name.ToLower() + @"\" + pictures[mynumber068].Name.ToLower();
					}
					// The count that enters this block already includes the current picture, as it
					// was raised just before the tests. The 69th match thus sets slot 69, not slot
					// 68.
					if (matchcount == 69)
					{
						mynumber069 = pictureindex;
						picture069 =       pictures[mynumber069].Date.ToString().ToLower() + " || " +       pictures[mynumber069].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber069].Album.Name.ToLower() + @"\" + pictures[mynumber069].Name.ToLower();
					}
					// Slot 70 stores a list position, so the picture itself is reached as
					// pictures[mynumber070]. The Picture object is not copied into the slot.
					if (matchcount == 70)
					{
						mynumber070 = pictureindex;
						picture070 =       pictures[mynumber070].Date.ToString().ToLower() + " || " +       pictures[mynumber070].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber070].Album.Name.ToLower() + @"\" + pictures[mynumber070].Name.ToLower();
					}
					// With matches at every third picture from position 2, that is 2, 5, 8 and so
					// on, the 71st match is at 2 + 3 × 70 = 212.
					if (matchcount == 71)
					{
						mynumber071 = pictureindex;
						picture071 =       pictures[mynumber071].Date.ToString().ToLower() + " || " +       pictures[mynumber071].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber071].Album.Name.ToLower() + @"\" + pictures[mynumber071].Name.ToLower();
					}
					// If search changes between two calls and the second finds 72 matches, slots 1
					// to 72 describe the second search. Any slot above 72 can still show a result
					// of the first.
					if (matchcount == 72)
					{
						mynumber072 = pictureindex;
						picture072 =       pictures[mynumber072].Date.ToString().ToLower() + " || " +       pictures[mynumber072].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber072].Album.Name.ToLower() + @"\" + pictures[mynumber072].Name.ToLower();
					}
					// The 73rd match lands here. Every match before it has been written to one of
					// slots 1 to 72 earlier in this pass.
					if (matchcount == 73)
					{
						mynumber073 = pictureindex;
						picture073 =       pictures[mynumber073].Date.ToString().ToLower() + " || " +       pictures[mynumber073].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber073].Album.Name.ToLower() + @"\" + pictures[mynumber073].Name.ToLower();
					}
					// A term with a mix of letters and digits, such as "img_7", matches file names
					// containing it. IMG_70.jpg to IMG_79.jpg all qualify, so ten consecutive
					// files can fill ten consecutive slots.
					if (matchcount == 74)
					{
						mynumber074 = pictureindex;
						picture074 =       pictures[mynumber074].Date.ToString().ToLower() + " || " +       pictures[mynumber074].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber074].Album.Name.ToLower() + @"\" + pictures[mynumber074].Name.ToLower();
					}
					// Slot 75 is written during the loop, not at the end, so if the loop ends
					// early through an exception, slots up to the last match reached stay written.
					if (matchcount == 75)
					{
						mynumber075 = pictureindex;
						picture075 =       pictures[mynumber075].Date.ToString().ToLower() + " || " +       pictures[mynumber075].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber075].Album.Name.ToLower() + @"\" + pictures[mynumber075].Name.ToLower();
					}
					// The 76th match. With 76 matches spread evenly across a library of 760
					// pictures, one in every ten, starting at 0, this slot stores 750.
					if (matchcount == 76)
					{
						mynumber076 = pictureindex;
						picture076 =       pictures[mynumber076].Date.ToString().ToLower() + " || " +       pictures[mynumber076].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber076].Album.Name.ToLower() + @"\" + pictures[mynumber076].Name.ToLower();

					}
					// Nothing limits how far the index can run ahead of the slot number. In a
					// library of 5,000 pictures with only 77 matches near the end, this slot can
					// hold a value close to 4,999.
					if (matchcount == 77)
					{
						mynumber077 = pictureindex;
						picture077 =       pictures[mynumber077].Date.ToString().ToLower() + " || " +       pictures[mynumber077].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber077].Album.Name.ToLower() + @"\" + pictures[mynumber077].Name.ToLower();
					}
					// Slot 78 takes the 78th match. The test compares ints only and has no side
					// effects, so a count other than 78 passes over it unchanged.
					if (matchcount == 78)
					{
						mynumber078 = pictureindex;
						picture078 =       pictures[mynumber078].Date.ToString().ToLower() + " || " +       pictures[mynumber078].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber078].Album.Name.ToLower() + @"\" + pictures[mynumber078].Name.ToLower();
					}
					// With an empty search, slot 79 stores 78 and its text is the combined string
					// of the 79th picture in enumeration order.
					if (matchcount == 79)
					{
						mynumber079 = pictureindex;
						picture079 =       pictures[mynumber079].Date.ToString().ToLower() + " || " +       pictures[mynumber079].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber079].Album.Name.ToLower() + @"\" + pictures[mynumber079].Name.ToLower();
					}
					// The 80th match. If each album contributes 8 matching pictures in turn, this
					// is the last match from the tenth album.
					if (matchcount == 80)
					{
						mynumber080 = pictureindex;
						picture080 =       pictures[mynumber080].Date.ToString().ToLower() + " || " +       pictures[mynumber080].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber080].Album.Name.ToLower() + @"\" + pictures[mynumber080].Name.ToLower();
					}
					// " || " sits between the date and the parent album name. A term such as "||
					// c" therefore matches pictures whose parent album name starts with "c", and
					// the 81st of them fills this slot.
					if (matchcount == 81)
					{
						mynumber081 = pictureindex;
						picture081 =       pictures[mynumber081].Date.ToString().ToLower() + " || " +       pictures[mynumber081].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber081].Album.Name.ToLower() + @"\" + pictures[mynumber081].Name.ToLower();
					}
					// Slot 82 is reached only while the count is exactly 82. On a later match the
					// count is 83 or more, so this block stays behind.
					if (matchcount == 82)
					{
						mynumber082 = pictureindex;
						picture082 =       pictures[mynumber082].Date.ToString().ToLower() + " || " +       pictures[mynumber082].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber082].Album.Name.ToLower() + @"\" + pictures[mynumber082].Name.ToLower();
					}
					// With the first 3 pictures skipped and every picture from 3 matching, the
					// 83rd match is at 85, so mynumber083 stores 85.
					if (matchcount == 83)
					{
						mynumber083 = pictureindex;
						picture083 =       pictures[mynumber083].Date.ToString().ToLower() + " || " +       pictures[mynumber083].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber083].Album.Name.ToLower() + @"\" + pictures[mynumber083].Name.ToLower();
					}
					// Each block touches only its own two fields, so slot 84 is independent of the
					// other slots and can be read alone.
					if (matchcount == 84)
					{
						mynumber084 = pictureindex;
						picture084 =       pictures[mynumber084].Date.ToString().ToLower() + " || " +       pictures[mynumber084].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber084].Album.Name.ToLower() + @"\" + pictures[mynumber084].Name.ToLower();
					}
					// The 85th match. If the same file name appears in several albums, the stored
					// texts differ in their album part, so entries for the same name are still
					// distinct.
					if (matchcount == 85)
					{
						mynumber085 = pictureindex;
						picture085 =       pictures[mynumber085].Date.ToString().ToLower() + " || " +       pictures[mynumber085].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber085].Album.Name.ToLower() + @"\" + pictures[mynumber085].Name.ToLower();
					}
					// With matches at every fifth picture from 0, the 86th match is at 425, so
					// this slot stores 425.
					if (matchcount == 86)
					{
						mynumber086 = pictureindex;
						picture086 =       pictures[mynumber086].Date.ToString().ToLower() + " || " +       pictures[mynumber086].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber086].Album.Name.ToLower() + @"\" + pictures[mynumber086].Name.ToLower();
					}
					// Slot 87 receives text built with the same culture-dependent ToString() as
					// combined. The date part of the stored text matches what was searched on this
					// device.
					if (matchcount == 87)
					{
						mynumber087 = pictureindex;
						picture087 =       pictures[mynumber087].Date.ToString().ToLower() + " || " +       pictures[mynumber087].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber087].Album.Name.ToLower() + @"\" + pictures[mynumber087].Name.ToLower();
					}
					// The 88th match. A search for "jpg" matches every picture whose file name or
					// album name contains it, and slot 88 takes the 88th in library order.
					if (matchcount == 88)
					{
						mynumber088 = pictureindex;
						picture088 =       pictures[mynumber088].Date.ToString().ToLower() + " || " +       pictures[mynumber088].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber088].Album.Name.ToLower() + @"\" + pictures[mynumber088].Name.ToLower();
					}
					// The picture text for slot 89 is assigned after the index, so the string
					// reflects the picture just stored in mynumber089.
					if (matchcount == 89)
					{
						mynumber089 = pictureindex;
						picture089 =       pictures[mynumber089].Date.ToString().ToLower() + " || " +       pictures[mynumber089].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber089].Album.Name.ToLower() + @"\" + pictures[mynumber089].Name.ToLower();
					}
					// Slot 90 is reached after 90 matches. If the library has 2,000 pictures and 1
					// in 20 matches, starting at 0, this slot stores 1,780.
					if (matchcount == 90)
					{
						mynumber090 = pictureindex;
						picture090 =       pictures[mynumber090].Date.ToString().ToLower() + " || " +       pictures[mynumber090].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber090].Album.Name.ToLower() + @"\" + pictures[mynumber090].Name.ToLower();
					}
					// The 91st match. Only a picture that raises the count to 91 enters, so slot
					// 91 is written at most once per call.
					if (matchcount == 91)
					{
						mynumber091 = pictureindex;
						picture091 =       pictures[mynumber091].Date.ToString().ToLower() + " || " +       pictures[mynumber091].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber091].Album.Name.ToLower() + @"\" + pictures[mynumber091].Name.ToLower();
					}
					// With an empty search on 92 pictures, this slot takes the last picture at
					// index 91, and the loop ends after that iteration.
					if (matchcount == 92)
					{
						mynumber092 = pictureindex;
						picture092 =       pictures[mynumber092].Date.ToString().ToLower() + " || " +       pictures[mynumber092].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber092].Album.Name.ToLower() + @"\" + pictures[mynumber092].Name.ToLower();
					}
					// Slot 93 takes the 93rd match. Matching pictures from several albums
					// interleave here in the order the library enumerates them, not grouped by
					// album.
					if (matchcount == 93)
					{
						mynumber093 = pictureindex;
						picture093 =       pictures[mynumber093].Date.ToString().ToLower() + " || " +       pictures[mynumber093].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber093].Album.Name.ToLower() + @"\" + pictures[mynumber093].Name.ToLower();
					}
					// If the count was 93 before this picture and it matches, the count becomes 94
					// and this block stores the current pictureindex.
					if (matchcount == 94)
					{
						mynumber094 = pictureindex;
						picture094 =       pictures[mynumber094].Date.ToString().ToLower() + " || " +       pictures[mynumber094].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber094].Album.Name.ToLower() + @"\" + pictures[mynumber094].Name.ToLower();

					}
					// The 95th match. A term with any upper-case letter misses every lowercase
					// letter in the text, so on such a search this slot is reached only if the
					// term's capital letters are absent.
					if (matchcount == 95)
					{
						mynumber095 = pictureindex;
						picture095 =       pictures[mynumber095].Date.ToString().ToLower() + " || " +       pictures[mynumber095].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber095].Album.Name.ToLower() + @"\" + pictures[mynumber095].Name.ToLower();
					}
					// Slot 96 keeps the library's enumeration order. With matches at 0, 4, 8 and
					// so on, this slot stores 380.
					if (matchcount == 96)
					{
						mynumber096 = pictureindex;
						picture096 =       pictures[mynumber096].Date.ToString().ToLower() + " || " +       pictures[mynumber096].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber096].Album.Name.ToLower() + @"\" + pictures[mynumber096].Name.ToLower();
					}
					// The 97th match. A search for a date fragment under one culture may not match
					// the same fragment on another, because the date text here follows device
					// settings.
					if (matchcount == 97)
					{
						mynumber097 = pictureindex;
						picture097 =       pictures[mynumber097].Date.ToString().ToLower() + " || " +       pictures[mynumber097].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber097].Album.Name.ToLower() + @"\" + pictures[mynumber097].Name.ToLower();
					}
					// Slot 98 is written only when at least 98 pictures contain the term. A search
					// with 98 exact matches makes this the last slot written.
					if (matchcount == 98)
					{
						mynumber098 = pictureindex;
						picture098 =       pictures[mynumber098].Date.ToString().ToLower() + " || " +       pictures[mynumber098].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber098].Album.Name.ToLower() + @"\" + pictures[mynumber098].Name.ToLower();
					}
					// The 99th match. Under an empty search on 500 pictures, slots 1 to 250 take
					// indices 0 to 249, and this one takes 98.
					if (matchcount == 99)
					{
						mynumber099 = pictureindex;
						picture099 =       pictures[mynumber099].Date.ToString().ToLower() + " || " +       pictures[mynumber099].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber099].Album.Name.ToLower() + @"\" + pictures[mynumber099].Name.ToLower();
					}
					// Slot 100 takes the 100th match. With every other picture matching from 0,
					// its index is 198.
					if (matchcount == 100)
					{
						mynumber100 = pictureindex;
						picture100 =       pictures[mynumber100].Date.ToString().ToLower() + " || " +       pictures[mynumber100].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber100].Album.Name.ToLower() + @"\" + pictures[mynumber100].Name.ToLower();
					}
					// The 101st match. Beyond slot 100, the pattern is unchanged: one test per
					// slot and an index taken from pictureindex.
					if (matchcount == 101)
					{
						mynumber101 = pictureindex;
						picture101 =       pictures[mynumber101].Date.ToString().ToLower() + " || " +       pictures[mynumber101].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber101].Album.Name.ToLower() + @"\" + pictures[mynumber101].Name.ToLower();

					}
					// Slot 102 takes the 102nd match. If matches are exactly the pictures at
					// indices 200 to 400, slot 102 stores 301.
					if (matchcount == 102)
					{
						mynumber102 = pictureindex;
						picture102 =       pictures[mynumber102].Date.ToString().ToLower() + " || " +       pictures[mynumber102].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber102].Album.Name.ToLower() + @"\" + pictures[mynumber102].Name.ToLower();
					}
					if (matchcount == 103)
					{
						mynumber103 = pictureindex;
						picture103 =       pictures[mynumber103].Date.ToString().ToLower() + " || " +       pictures[mynumber103].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber103].Album.Name.ToLower() + @"\" + pictures[mynumber103].Name.ToLower();
					}
					// If 104 pictures in the library share the term and nothing else does, this
					// slot is the last written, and its index is the highest of the call.
					if (matchcount == 104)
					{
						mynumber104 = pictureindex;
						picture104 =       pictures[mynumber104].Date.ToString().ToLower() + " || " +       pictures[mynumber104].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber104].Album.Name.ToLower() + @"\" + pictures[mynumber104].Name.ToLower();
					}
					// The 105th match. Pictures with identical names in the same album and with
					// the same date produce identical stored texts, even in different slots.
					if (matchcount == 105)
					{
						mynumber105 = pictureindex;
						picture105 =       pictures[mynumber105].Date.ToString().ToLower() + " || " +       pictures[mynumber105].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber105].Album.Name.ToLower() + @"\" + pictures[mynumber105].Name.ToLower();
					}
					if (matchcount == 106)
					{
						mynumber106 = pictureindex;
						picture106 =       pictures[mynumber106].Date.ToString().ToLower() + " || " +       pictures[mynumber106].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber106].Album.Name.ToLower() + @"\" + pictures[mynumber106].Name.ToLower();
					}
					// Slot 107 is written when the count equals 107. With matches at every tenth
					// picture from 9, its index is 9 + 10 × 106 = 1,069.
					if (matchcount == 107)
					{
						mynumber107 = pictureindex;
						picture107 =       pictures[mynumber107].Date.ToString().ToLower() + " || " +       pictures[mynumber107].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber107].Album.Name.ToLower() + @"\" + pictures[mynumber107].Name.ToLower();
					}
					if (matchcount == 108)
					{
						mynumber108 = pictureindex;
						picture108 =       pictures[mynumber108].Date.ToString().ToLower() + " || " +       pictures[mynumber108].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber108].Album.Name.ToLower() + @"\" + pictures[mynumber108].Name.ToLower();

					}
					// The 109th match. Because tests are independent, reaching this block also
					// means the 108 blocks above it were tested and skipped for this picture.
					if (matchcount == 109)
					{
						mynumber109 = pictureindex;
						picture109 =       pictures[mynumber109].Date.ToString().ToLower() + " || " +       pictures[mynumber109].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber109].Album.Name.ToLower() + @"\" + pictures[mynumber109].Name.ToLower();
					}
					if (matchcount == 110)
					{
						mynumber110 = pictureindex;
						picture110 =       pictures[mynumber110].Date.ToString().ToLower() + " || " +       pictures[mynumber110].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber110].Album.Name.ToLower() + @"\" + pictures[mynumber110].Name.ToLower();
					}
					// Slot 111 takes the 111th match, and its index is at least 110, since each of
					// the 110 earlier matches used a distinct position.
					if (matchcount == 111)
					{
						mynumber111 = pictureindex;
						picture111 =       pictures[mynumber111].Date.ToString().ToLower() + " || " +       pictures[mynumber111].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber111].Album.Name.ToLower() + @"\" + pictures[mynumber111].Name.ToLower();
					}
					if (matchcount == 112)
					{
						mynumber112 = pictureindex;
						picture112 =       pictures[mynumber112].Date.ToString().ToLower() + " || " +       pictures[mynumber112].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber112].Album.Name.ToLower() + @"\" + pictures[mynumber112].Name.ToLower();
					}
					// The 113th match. A library whose 113th picture is the 113th match has had no
					// non-matching picture so far, so this slot stores 112.
					if (matchcount == 113)
					{
						mynumber113 = pictureindex;
						picture113 =       pictures[mynumber113].Date.ToString().ToLower() + " || " +       pictures[mynumber113].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber113].Album.Name.ToLower() + @"\" + pictures[mynumber113].Name.ToLower();

					}
					if (matchcount == 114)
					{
						mynumber114 = pictureindex;
						picture114 =       pictures[mynumber114].Date.ToString().ToLower() + " || " +       pictures[mynumber114].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber114].Album.Name.ToLower() + @"\" + pictures[mynumber114].Name.ToLower();
					}
					// Slot 115 stores the 115th match. With matches at every third picture from 0,
					// its index is 342.
					if (matchcount == 115)
					{
						mynumber115 = pictureindex;
						picture115 =       pictures[mynumber115].Date.ToString().ToLower() + " || " +       pictures[mynumber115].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber115].Album.Name.ToLower() + @"\" + pictures[mynumber115].Name.ToLower();

					}
					if (matchcount == 116)
					{
						mynumber116 = pictureindex;
						picture116 =       pictures[mynumber116].Date.ToString().ToLower() + " || " +       pictures[mynumber116].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber116].Album.Name.ToLower() + @"\" + pictures[mynumber116].Name.ToLower();
					}
					// The 117th match. Each match's text and index are set in the same iteration,
					// so a later change to the library does not reach these fields until the next
					// call.
					if (matchcount == 117)
					{
						mynumber117 = pictureindex;
						picture117 =       pictures[mynumber117].Date.ToString().ToLower() + " || " +       pictures[mynumber117].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber117].Album.Name.ToLower() + @"\" + pictures[mynumber117].Name.ToLower();
					}
					if (matchcount == 118)
					{
						mynumber118 = pictureindex;
						picture118 =       pictures[mynumber118].Date.ToString().ToLower() + " || " +       pictures[mynumber118].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber118].Album.Name.ToLower() + @"\" + pictures[mynumber118].Name.ToLower();

					}
					// Slot 119 is reached only after 119 matches. With 1 in 7 pictures matching
					// from position 0, its index is 826.
					if (matchcount == 119)
					{
						mynumber119 = pictureindex;
						picture119 =       pictures[mynumber119].Date.ToString().ToLower() + " || " +       pictures[mynumber119].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber119].Album.Name.ToLower() + @"\" + pictures[mynumber119].Name.ToLower();
					}
					if (matchcount == 120)
					{
						mynumber120 = pictureindex;
						picture120 =       pictures[mynumber120].Date.ToString().ToLower() + " || " +       pictures[mynumber120].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber120].Album.Name.ToLower() + @"\" + pictures[mynumber120].Name.ToLower();

					}
					// The 121st match. Search terms with characters from separators, such as
					// "\||", cannot match because no backslash directly precedes "||" in the
					// combined string.
					if (matchcount == 121)
					{
						mynumber121 = pictureindex;
						picture121 =       pictures[mynumber121].Date.ToString().ToLower() + " || " +       pictures[mynumber121].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber121].Album.Name.ToLower() + @"\" + pictures[mynumber121].Name.ToLower();

					}
					if (matchcount == 122)
					{
						mynumber122 = pictureindex;
						picture122 =       pictures[mynumber122].Date.ToString().ToLower() + " || " +       pictures[mynumber122].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber122].Album.Name.ToLower() + @"\" + pictures[mynumber122].Name.ToLower();

					}
					// Slot 123 takes the 123rd match. The text stored here is lowercase
					// throughout, since every part was passed through ToLower().
					if (matchcount == 123)
					{
						mynumber123 = pictureindex;
						picture123 =       pictures[mynumber123].Date.ToString().ToLower() + " || " +       pictures[mynumber123].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber123].Album.Name.ToLower() + @"\" + pictures[mynumber123].Name.ToLower();

					}
					if (matchcount == 124)
					{
						mynumber124 = pictureindex;
						picture124 =       pictures[mynumber124].Date.ToString().ToLower() + " || " +       pictures[mynumber124].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber124].Album.Name.ToLower() + @"\" + pictures[mynumber124].Name.ToLower();
					}
					// The 125th match, exactly half of the 250 slots. A search reaching this point
					// has filled slots 1 to 124 earlier in the same call.
					if (matchcount == 125)
					{
						mynumber125 = pictureindex;
						picture125 =       pictures[mynumber125].Date.ToString().ToLower() + " || " +       pictures[mynumber125].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber125].Album.Name.ToLower() + @"\" + pictures[mynumber125].Name.ToLower();

					}
					if (matchcount == 126)
					{
						mynumber126 = pictureindex;
						picture126 =       pictures[mynumber126].Date.ToString().ToLower() + " || " +       pictures[mynumber126].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber126].Album.Name.ToLower() + @"\" + pictures[mynumber126].Name.ToLower();

					}
					// Slot 127 stores the 127th match. With an empty search on a library of 127
					// pictures, this is the last picture, at index 126.
					if (matchcount == 127)
					{
						mynumber127 = pictureindex;
						picture127 =       pictures[mynumber127].Date.ToString().ToLower() + " || " +       pictures[mynumber127].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber127].Album.Name.ToLower() + @"\" + pictures[mynumber127].Name.ToLower();
					}
					if (matchcount == 128)
					{
						mynumber128 = pictureindex;
						picture128 =       pictures[mynumber128].Date.ToString().ToLower() + " || " +       pictures[mynumber128].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber128].Album.Name.ToLower() + @"\" + pictures[mynumber128].Name.ToLower();

					}
					// The 129th match. A term matching every picture, such as " || ", gives slot N
					// the index N − 1 here too, so this slot stores 128.
					if (matchcount == 129)
					{
						mynumber129 = pictureindex;
						picture129 =       pictures[mynumber129].Date.ToString().ToLower() + " || " +       pictures[mynumber129].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber129].Album.Name.ToLower() + @"\" + pictures[mynumber129].Name.ToLower();
					}
					if (matchcount == 130)
					{
						mynumber130 = pictureindex;
						picture130 =       pictures[mynumber130].Date.ToString().ToLower() + " || " +       pictures[mynumber130].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber130].Album.Name.ToLower() + @"\" + pictures[mynumber130].Name.ToLower();

					}
					// Slot 131 is tested after every match, even early ones, but is only true when
					// the count has reached exactly 131.
					if (matchcount == 131)
					{
						mynumber131 = pictureindex;
						picture131 =       pictures[mynumber131].Date.ToString().ToLower() + " || " +       pictures[mynumber131].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber131].Album.Name.ToLower() + @"\" + pictures[mynumber131].Name.ToLower();

					}
					if (matchcount == 132)
					{
						mynumber132 = pictureindex;
						picture132 =       pictures[mynumber132].Date.ToString().ToLower() + " || " +       pictures[mynumber132].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber132].Album.Name.ToLower() + @"\" + pictures[mynumber132].Name.ToLower();

					}
					// The 133rd match. If matches are every other picture from 1, this slot stores
					// 2 × 133 − 1 = 265.
					if (matchcount == 133)
					{
						mynumber133 = pictureindex;
						picture133 =       pictures[mynumber133].Date.ToString().ToLower() + " || " +       pictures[mynumber133].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber133].Album.Name.ToLower() + @"\" + pictures[mynumber133].Name.ToLower();

					}
					if (matchcount == 134)
					{
						mynumber134 = pictureindex;
						picture134 =       pictures[mynumber134].Date.ToString().ToLower() + " || " +       pictures[mynumber134].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber134].Album.Name.ToLower() + @"\" + pictures[mynumber134].Name.ToLower();

					}
					// Slot 135 takes the 135th match. Its index can be read back as the number of
					// pictures enumerated before it.
					if (matchcount == 135)
					{
						mynumber135 = pictureindex;
						picture135 =       pictures[mynumber135].Date.ToString().ToLower() + " || " +       pictures[mynumber135].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber135].Album.Name.ToLower() + @"\" + pictures[mynumber135].Name.ToLower();

					}
					if (matchcount == 136)
					{
						mynumber136 = pictureindex;
						picture136 =       pictures[mynumber136].Date.ToString().ToLower() + " || " +       pictures[mynumber136].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber136].Album.Name.ToLower() + @"\" + pictures[mynumber136].Name.ToLower();
					}
					// The 137th match. With 137 matches found in a library of 137 pictures, this
					// slot holds the last picture and no higher slot is written.
					if (matchcount == 137)
					{
						mynumber137 = pictureindex;
						picture137 =       pictures[mynumber137].Date.ToString().ToLower() + " || " +       pictures[mynumber137].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber137].Album.Name.ToLower() + @"\" + pictures[mynumber137].Name.ToLower();

					}
					if (matchcount == 138)
					{
						mynumber138 = pictureindex;
						picture138 =       pictures[mynumber138].Date.ToString().ToLower() + " || " +       pictures[mynumber138].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber138].Album.Name.ToLower() + @"\" + pictures[mynumber138].Name.ToLower();

					}
					// Slot 139 takes the 139th match. If the first 1,000 pictures fail and the
					// rest all match, this slot stores 1,138.
					if (matchcount == 139)
					{
						mynumber139 = pictureindex;
						picture139 =       pictures[mynumber139].Date.ToString().ToLower() + " || " +       pictures[mynumber139].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber139].Album.Name.ToLower() + @"\" + pictures[mynumber139].Name.ToLower();

					}
					if (matchcount == 140)
					{
						mynumber140 = pictureindex;
						picture140 =       pictures[mynumber140].Date.ToString().ToLower() + " || " +       pictures[mynumber140].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber140].Album.Name.ToLower() + @"\" + pictures[mynumber140].Name.ToLower();

					}
					// The 141st match. Search terms are compared as written, so a leading space in
					// search must also appear in the combined string, for example right after a
					// date or before "||".
					if (matchcount == 141)
					{
						mynumber141 = pictureindex;
						picture141 =       pictures[mynumber141].Date.ToString().ToLower() + " || " +       pictures[mynumber141].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber141].Album.Name.ToLower() + @"\" + pictures[mynumber141].Name.ToLower();

					}
					if (matchcount == 142)
					{
						mynumber142 = pictureindex;
						picture142 =       pictures[mynumber142].Date.ToString().ToLower() + " || " +       pictures[mynumber142].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber142].Album.Name.ToLower() + @"\" + pictures[mynumber142].Name.ToLower();

					}
					// Slot 143 is written only when the count is exactly 143, once per call at
					// most.
					if (matchcount == 143)
					{
						mynumber143 = pictureindex;
						picture143 =       pictures[mynumber143].Date.ToString().ToLower() + " || " +       pictures[mynumber143].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber143].Album.Name.ToLower() + @"\" + pictures[mynumber143].Name.ToLower();

					}
					if (matchcount == 144)
					{
						mynumber144 = pictureindex;
						picture144 =       pictures[mynumber144].Date.ToString().ToLower() + " || " +       pictures[mynumber144].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber144].Album.Name.ToLower() + @"\" + pictures[mynumber144].Name.ToLower();

					}
					// The 145th match. With matches at every fourth picture from 3, that is 3, 7,
					// 11 and so on, this slot stores 3 + 4 × 144 = 579.
					if (matchcount == 145)
					{
						mynumber145 = pictureindex;
						picture145 =       pictures[mynumber145].Date.ToString().ToLower() + " || " +       pictures[mynumber145].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber145].Album.Name.ToLower() + @"\" + pictures[mynumber145].Name.ToLower();

					}
					if (matchcount == 146)
					{
						mynumber146 = pictureindex;
						picture146 =       pictures[mynumber146].Date.ToString().ToLower() + " || " +       pictures[mynumber146].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber146].Album.Name.ToLower() + @"\" + pictures[mynumber146].Name.ToLower();

					}
					// Slot 147 takes the 147th match. Its text is built with the same order of
					// parts as combined: date, separator, parent album, album, file name.
					if (matchcount == 147)
					{
						mynumber147 = pictureindex;
						picture147 =       pictures[mynumber147].Date.ToString().ToLower() + " || " +       pictures[mynumber147].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber147].Album.Name.ToLower() + @"\" + pictures[mynumber147].Name.ToLower();

					}
					if (matchcount == 148)
					{
						mynumber148 = pictureindex;
						picture148 =       pictures[mynumber148].Date.ToString().ToLower() + " || " +       pictures[mynumber148].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber148].Album.Name.ToLower() + @"\" + pictures[mynumber148].Name.ToLower();

					}
					// The 149th match. A picture that matched earlier in the same pass cannot
					// arrive here, since the count has already moved past its slot.
					if (matchcount == 149)
					{
						mynumber149 = pictureindex;
						picture149 =       pictures[mynumber149].Date.ToString().ToLower() + " || " +       pictures[mynumber149].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber149].Album.Name.ToLower() + @"\" + pictures[mynumber149].Name.ToLower();

					}
					// Slot 150 takes the 150th match. With an empty search on 1,000 pictures, this
					// slot stores 149.
					if (matchcount == 150)
					{
						mynumber150 = pictureindex;
						picture150 =       pictures[mynumber150].Date.ToString().ToLower() + " || " +       pictures[mynumber150].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber150].Album.Name.ToLower() + @"\" + pictures[mynumber150].Name.ToLower();

					}
					if (matchcount == 151)
					{
						mynumber151 = pictureindex;
						picture151 =       pictures[mynumber151].Date.ToString().ToLower() + " || " +       pictures[mynumber151].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber151].Album.Name.ToLower() + @"\" + pictures[mynumber151].Name.ToLower();

					}
					// The 152nd match. After this block, pictureindex moves on, so the value
					// stored here is frozen for the rest of the call.
					if (matchcount == 152)
					{
						mynumber152 = pictureindex;
						picture152 =       pictures[mynumber152].Date.ToString().ToLower() + " || " +       pictures[mynumber152].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber152].Album.Name.ToLower() + @"\" + pictures[mynumber152].Name.ToLower();

					}
					if (matchcount == 153)
					{
						mynumber153 = pictureindex;
						picture153 =       pictures[mynumber153].Date.ToString().ToLower() + " || " +       pictures[mynumber153].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber153].Album.Name.ToLower() + @"\" + pictures[mynumber153].Name.ToLower();
					}
					// Slot 154 takes the 154th match. If every tenth picture from 0 matches, its
					// index is 1,530.
					if (matchcount == 154)
					{
						mynumber154 = pictureindex;
						picture154 =       pictures[mynumber154].Date.ToString().ToLower() + " || " +       pictures[mynumber154].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber154].Album.Name.ToLower() + @"\" + pictures[mynumber154].Name.ToLower();
					}
					if (matchcount == 155)
					{
						mynumber155 = pictureindex;
						picture155 =       pictures[mynumber155].Date.ToString().ToLower() + " || " +       pictures[mynumber155].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber155].Album.Name.ToLower() + @"\" + pictures[mynumber155].Name.ToLower();

					}
					// The 156th match. A term present only in some pictures' date text can gather
					// many pictures from the same date and fill slots like this one in sequence.
					if (matchcount == 156)
					{
						mynumber156 = pictureindex;
						picture156 =       pictures[mynumber156].Date.ToString().ToLower() + " || " +       pictures[mynumber156].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber156].Album.Name.ToLower() + @"\" + pictures[mynumber156].Name.ToLower();
					}
					if (matchcount == 157)
					{
						mynumber157 = pictureindex;
						picture157 =       pictures[mynumber157].Date.ToString().ToLower() + " || " +       pictures[mynumber157].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber157].Album.Name.ToLower() + @"\" + pictures[mynumber157].Name.ToLower();
					}
					// Slot 158 takes the 158th match. With 158 matches in a row starting at index
					// 42, this slot stores 199.
					if (matchcount == 158)
					{
						mynumber158 = pictureindex;
						picture158 =       pictures[mynumber158].Date.ToString().ToLower() + " || " +       pictures[mynumber158].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber158].Album.Name.ToLower() + @"\" + pictures[mynumber158].Name.ToLower();
					}
					if (matchcount == 159)
					{
						mynumber159 = pictureindex;
						picture159 =       pictures[mynumber159].Date.ToString().ToLower() + " || " +       pictures[mynumber159].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber159].Album.Name.ToLower() + @"\" + pictures[mynumber159].Name.ToLower();
					}
					// The 160th match. Matches in nested albums show only their immediate parent
					// and album, so two pictures from different branches can have the same stored
					// path.
					if (matchcount == 160)
					{
						mynumber160 = pictureindex;
						picture160 =       pictures[mynumber160].Date.ToString().ToLower() + " || " +       pictures[mynumber160].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber160].Album.Name.ToLower() + @"\" + pictures[mynumber160].Name.ToLower();

					}
					if (matchcount == 161)
					{
						mynumber161 = pictureindex;
						picture161 =       pictures[mynumber161].Date.ToString().ToLower() + " || " +       pictures[mynumber161].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber161].Album.Name.ToLower() + @"\" + pictures[mynumber161].Name.ToLower();
					}
					// Slot 162 takes the 162nd match. Its index is at least 161 and at most the
					// last index in pictures.
					if (matchcount == 162)
					{
						mynumber162 = pictureindex;
						picture162 =       pictures[mynumber162].Date.ToString().ToLower() + " || " +       pictures[mynumber162].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber162].Album.Name.ToLower() + @"\" + pictures[mynumber162].Name.ToLower();
					}
					if (matchcount == 163)
					{
						mynumber163 = pictureindex;
						picture163 =       pictures[mynumber163].Date.ToString().ToLower() + " || " +       pictures[mynumber163].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber163].Album.Name.ToLower() + @"\" + pictures[mynumber163].Name.ToLower();
					}
					// The 164th match. If every other picture matches from 0, this slot stores
					// 326.
					if (matchcount == 164)
					{
						mynumber164 = pictureindex;
						picture164 =       pictures[mynumber164].Date.ToString().ToLower() + " || " +       pictures[mynumber164].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber164].Album.Name.ToLower() + @"\" + pictures[mynumber164].Name.ToLower();
					}
					if (matchcount == 165)
					{
						mynumber165 = pictureindex;
						picture165 =       pictures[mynumber165].Date.ToString().ToLower() + " || " +       pictures[mynumber165].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber165].Album.Name.ToLower() + @"\" + pictures[mynumber165].Name.ToLower();
					}
					// Slot 166 takes the 166th match. Matches are recorded in the library's
					// enumeration order, so this order determines which picture appears in this
					// slot.
					if (matchcount == 166)
					{
						mynumber166 = pictureindex;
						picture166 =       pictures[mynumber166].Date.ToString().ToLower() + " || " +       pictures[mynumber166].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber166].Album.Name.ToLower() + @"\" + pictures[mynumber166].Name.ToLower();
					}
					if (matchcount == 167)
					{
						mynumber167 = pictureindex;
						picture167 =       pictures[mynumber167].Date.ToString().ToLower() + " || " +       pictures[mynumber167].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber167].Album.Name.ToLower() + @"\" + pictures[mynumber167].Name.ToLower();
					}
					// The 168th match. Under an empty search, this slot stores 167 and its text is
					// the 168th picture's combined string.
					if (matchcount == 168)
					{
						mynumber168 = pictureindex;
						picture168 =       pictures[mynumber168].Date.ToString().ToLower() + " || " +       pictures[mynumber168].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber168].Album.Name.ToLower() + @"\" + pictures[mynumber168].Name.ToLower();
					}
					if (matchcount == 169)
					{
						mynumber169 = pictureindex;
						picture169 =       pictures[mynumber169].Date.ToString().ToLower() + " || " +       pictures[mynumber169].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber169].Album.Name.ToLower() + @"\" + pictures[mynumber169].Name.ToLower();
					}
					// Slot 170 takes the 170th match. With matches at every third picture from 1,
					// its index is 1 + 3 × 169 = 508.
					if (matchcount == 170)
					{
						mynumber170 = pictureindex;
						picture170 =       pictures[mynumber170].Date.ToString().ToLower() + " || " +       pictures[mynumber170].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber170].Album.Name.ToLower() + @"\" + pictures[mynumber170].Name.ToLower();
					}
					if (matchcount == 171)
					{
						mynumber171 = pictureindex;
						picture171 =       pictures[mynumber171].Date.ToString().ToLower() + " || " +       pictures[mynumber171].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber171].Album.Name.ToLower() + @"\" + pictures[mynumber171].Name.ToLower();

					}
					// The 172nd match. The block builds a new string for the text, and the index
					// assignment before it ensures the text and index refer to the same picture.
					if (matchcount == 172)
					{
						mynumber172 = pictureindex;
						picture172 =       pictures[mynumber172].Date.ToString().ToLower() + " || " +       pictures[mynumber172].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber172].Album.Name.ToLower() + @"\" + pictures[mynumber172].Name.ToLower();
					}
					if (matchcount == 173)
					{
						mynumber173 = pictureindex;
						picture173 =       pictures[mynumber173].Date.ToString().ToLower() + " || " +       pictures[mynumber173].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber173].Album.Name.ToLower() + @"\" + pictures[mynumber173].Name.ToLower();
					}
					// Slot 174 takes the 174th match. If the library has exactly 174 matching
					// pictures, this is the last slot written.
					if (matchcount == 174)
					{
						mynumber174 = pictureindex;
						picture174 =       pictures[mynumber174].Date.ToString().ToLower() + " || " +       pictures[mynumber174].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber174].Album.Name.ToLower() + @"\" + pictures[mynumber174].Name.ToLower();
					}
					if (matchcount == 175)
					{
						mynumber175 = pictureindex;
						picture175 =       pictures[mynumber175].Date.ToString().ToLower() + " || " +       pictures[mynumber175].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber175].Album.Name.ToLower() + @"\" + pictures[mynumber175].Name.ToLower();
					}
					// The 176th match. A search containing "\" somewhere in the middle matches
					// only across a field boundary, such as album name followed by file name.
					if (matchcount == 176)
					{
						mynumber176 = pictureindex;
						picture176 =       pictures[mynumber176].Date.ToString().ToLower() + " || " +       pictures[mynumber176].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber176].Album.Name.ToLower() + @"\" + pictures[mynumber176].Name.ToLower();
					}
					if (matchcount == 177)
					{
						mynumber177 = pictureindex;
						picture177 =       pictures[mynumber177].Date.ToString().ToLower() + " || " +       pictures[mynumber177].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber177].Album.Name.ToLower() + @"\" + pictures[mynumber177].Name.ToLower();
					}
					// Slot 178 takes the 178th match. With every fifth picture matching from 0,
					// its index is 885.
					if (matchcount == 178)
					{
						mynumber178 = pictureindex;
						picture178 =       pictures[mynumber178].Date.ToString().ToLower() + " || " +       pictures[mynumber178].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber178].Album.Name.ToLower() + @"\" + pictures[mynumber178].Name.ToLower();

					}
					if (matchcount == 179)
					{
						mynumber179 = pictureindex;
						picture179 =       pictures[mynumber179].Date.ToString().ToLower() + " || " +       pictures[mynumber179].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber179].Album.Name.ToLower() + @"\" + pictures[mynumber179].Name.ToLower();

					}
					// The 180th match. Only the integer count decides the slot, so pictures of any
					// size or date are recorded in the same way.
					if (matchcount == 180)
					{
						mynumber180 = pictureindex;
						picture180 =       pictures[mynumber180].Date.ToString().ToLower() + " || " +       pictures[mynumber180].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber180].Album.Name.ToLower() + @"\" + pictures[mynumber180].Name.ToLower();
					}
					if (matchcount == 181)
					{
						mynumber181 = pictureindex;
						picture181 =       pictures[mynumber181].Date.ToString().ToLower() + " || " +       pictures[mynumber181].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber181].Album.Name.ToLower() + @"\" + pictures[mynumber181].Name.ToLower();
					}
					// Slot 182 takes the 182nd match. With an empty search on 182 pictures, this
					// slot takes the last one, at index 181.
					if (matchcount == 182)
					{
						mynumber182 = pictureindex;
						picture182 =       pictures[mynumber182].Date.ToString().ToLower() + " || " +       pictures[mynumber182].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber182].Album.Name.ToLower() + @"\" + pictures[mynumber182].Name.ToLower();
					}
					if (matchcount == 183)
					{
						mynumber183 = pictureindex;
						picture183 =       pictures[mynumber183].Date.ToString().ToLower() + " || " +       pictures[mynumber183].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber183].Album.Name.ToLower() + @"\" + pictures[mynumber183].Name.ToLower();

					}
					// The 184th match. The index here is the count of pictures before this one,
					// including non-matches.
					if (matchcount == 184)
					{
						mynumber184 = pictureindex;
						picture184 =       pictures[mynumber184].Date.ToString().ToLower() + " || " +       pictures[mynumber184].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber184].Album.Name.ToLower() + @"\" + pictures[mynumber184].Name.ToLower();
					}
					if (matchcount == 185)
					{
						mynumber185 = pictureindex;
						picture185 =       pictures[mynumber185].Date.ToString().ToLower() + " || " +       pictures[mynumber185].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber185].Album.Name.ToLower() + @"\" + pictures[mynumber185].Name.ToLower();

					}
					// Slot 186 takes the 186th match. If 186 matches occur at every other picture
					// from 0, the final slot stores 370.
					if (matchcount == 186)
					{
						mynumber186 = pictureindex;
						picture186 =       pictures[mynumber186].Date.ToString().ToLower() + " || " +       pictures[mynumber186].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber186].Album.Name.ToLower() + @"\" + pictures[mynumber186].Name.ToLower();

					}
					if (matchcount == 187)
					{
						mynumber187 = pictureindex;
						picture187 =       pictures[mynumber187].Date.ToString().ToLower() + " || " +       pictures[mynumber187].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber187].Album.Name.ToLower() + @"\" + pictures[mynumber187].Name.ToLower();
					}
					// The 188th match. A search of "img" also matches album names containing
					// "img", not just file names.
					if (matchcount == 188)
					{
						mynumber188 = pictureindex;
						picture188 =       pictures[mynumber188].Date.ToString().ToLower() + " || " +       pictures[mynumber188].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber188].Album.Name.ToLower() + @"\" + pictures[mynumber188].Name.ToLower();
					}
					if (matchcount == 189)
					{
						mynumber189 = pictureindex;
						picture189 =       pictures[mynumber189].Date.ToString().ToLower() + " || " +       pictures[mynumber189].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber189].Album.Name.ToLower() + @"\" + pictures[mynumber189].Name.ToLower();
					}
					// Slot 190 takes the 190th match. With every fourth picture matching from 0,
					// its index is 756.
					if (matchcount == 190)
					{
						mynumber190 = pictureindex;
						picture190 =       pictures[mynumber190].Date.ToString().ToLower() + " || " +       pictures[mynumber190].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber190].Album.Name.ToLower() + @"\" + pictures[mynumber190].Name.ToLower();

					}
					if (matchcount == 191)
					{
						mynumber191 = pictureindex;
						picture191 =       pictures[mynumber191].Date.ToString().ToLower() + " || " +       pictures[mynumber191].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber191].Album.Name.ToLower() + @"\" + pictures[mynumber191].Name.ToLower();

					}
					// The 192nd match. Pictures whose text contains the term only in the date part
					// still fill slots like this one.
					if (matchcount == 192)
					{
						mynumber192 = pictureindex;
						picture192 =       pictures[mynumber192].Date.ToString().ToLower() + " || " +       pictures[mynumber192].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber192].Album.Name.ToLower() + @"\" + pictures[mynumber192].Name.ToLower();

					}
					if (matchcount == 193)
					{
						mynumber193 = pictureindex;
						picture193 =       pictures[mynumber193].Date.ToString().ToLower() + " || " +       pictures[mynumber193].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber193].Album.Name.ToLower() + @"\" + pictures[mynumber193].Name.ToLower();

					}
					// Slot 194 takes the 194th match. Under an empty search on 194 pictures, it
					// holds the last picture, at index 193.
					if (matchcount == 194)
					{
						mynumber194 = pictureindex;
						picture194 =       pictures[mynumber194].Date.ToString().ToLower() + " || " +       pictures[mynumber194].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber194].Album.Name.ToLower() + @"\" + pictures[mynumber194].Name.ToLower();

					}
					if (matchcount == 195)
					{
						mynumber195 = pictureindex;
						picture195 =       pictures[mynumber195].Date.ToString().ToLower() + " || " +       pictures[mynumber195].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber195].Album.Name.ToLower() + @"\" + pictures[mynumber195].Name.ToLower();

					}
					// The 196th match. The count and the index are both ints, so there is no
					// conversion between them when the index is stored.
					if (matchcount == 196)
					{
						mynumber196 = pictureindex;
						picture196 =       pictures[mynumber196].Date.ToString().ToLower() + " || " +       pictures[mynumber196].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber196].Album.Name.ToLower() + @"\" + pictures[mynumber196].Name.ToLower();

					}
					if (matchcount == 197)
					{
						mynumber197 = pictureindex;
						picture197 =       pictures[mynumber197].Date.ToString().ToLower() + " || " +       pictures[mynumber197].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber197].Album.Name.ToLower() + @"\" + pictures[mynumber197].Name.ToLower();
					}
					// Slot 198 takes the 198th match. With matches at every other picture from 1,
					// its index is 395.
					if (matchcount == 198)
					{
						mynumber198 = pictureindex;
						picture198 =       pictures[mynumber198].Date.ToString().ToLower() + " || " +       pictures[mynumber198].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber198].Album.Name.ToLower() + @"\" + pictures[mynumber198].Name.ToLower();
					}
					if (matchcount == 199)
					{
						mynumber199 = pictureindex;
						picture199 =       pictures[mynumber199].Date.ToString().ToLower() + " || " +       pictures[mynumber199].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber199].Album.Name.ToLower() + @"\" + pictures[mynumber199].Name.ToLower();
					}
					// Slot 200 takes the 200th match. If only pictures from 300 to 499 match, this
					// slot stores 499.
					if (matchcount == 200)
					{
						mynumber200 = pictureindex;
						picture200 =       pictures[mynumber200].Date.ToString().ToLower() + " || " +       pictures[mynumber200].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber200].Album.Name.ToLower() + @"\" + pictures[mynumber200].Name.ToLower();

					}
					if (matchcount == 201)
					{
						mynumber201 = pictureindex;
						picture201 =       pictures[mynumber201].Date.ToString().ToLower() + " || " +       pictures[mynumber201].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber201].Album.Name.ToLower() + @"\" + pictures[mynumber201].Name.ToLower();
					}
					// The 202nd match. Any slot from 1 to 202 that this call reached has an index
					// no higher than this one.
					if (matchcount == 202)
					{
						mynumber202 = pictureindex;
						picture202 =       pictures[mynumber202].Date.ToString().ToLower() + " || " +       pictures[mynumber202].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber202].Album.Name.ToLower() + @"\" + pictures[mynumber202].Name.ToLower();
					}
					if (matchcount == 203)
					{
						mynumber203 = pictureindex;
						picture203 =       pictures[mynumber203].Date.ToString().ToLower() + " || " +       pictures[mynumber203].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber203].Album.Name.ToLower() + @"\" + pictures[mynumber203].Name.ToLower();
					}
					// Slot 204 takes the 204th match. With every third picture matching from 0,
					// its index is 609.
					if (matchcount == 204)
					{
						mynumber204 = pictureindex;
						picture204 =       pictures[mynumber204].Date.ToString().ToLower() + " || " +       pictures[mynumber204].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber204].Album.Name.ToLower() + @"\" + pictures[mynumber204].Name.ToLower();

					}
					if (matchcount == 205)
					{
						mynumber205 = pictureindex;
						picture205 =       pictures[mynumber205].Date.ToString().ToLower() + " || " +       pictures[mynumber205].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber205].Album.Name.ToLower() + @"\" + pictures[mynumber205].Name.ToLower();
					}
					// The 206th match. If a term appears in both the album name and the file name
					// of a picture, the picture still matches only once and fills one slot.
					if (matchcount == 206)
					{
						mynumber206 = pictureindex;
						picture206 =       pictures[mynumber206].Date.ToString().ToLower() + " || " +       pictures[mynumber206].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber206].Album.Name.ToLower() + @"\" + pictures[mynumber206].Name.ToLower();
					}
					if (matchcount == 207)
					{
						mynumber207 = pictureindex;
						picture207 =       pictures[mynumber207].Date.ToString().ToLower() + " || " +       pictures[mynumber207].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber207].Album.Name.ToLower() + @"\" + pictures[mynumber207].Name.ToLower();
					}
					// Slot 208 takes the 208th match. Its text includes the parent album, so
					// pictures from sibling albums under the same parent show the same first path
					// segment.
					if (matchcount == 208)
					{
						mynumber208 = pictureindex;
						picture208 =       pictures[mynumber208].Date.ToString().ToLower() + " || " +       pictures[mynumber208].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber208].Album.Name.ToLower() + @"\" + pictures[mynumber208].Name.ToLower();

					}
					if (matchcount == 209)
					{
						mynumber209 = pictureindex;
						picture209 =       pictures[mynumber209].Date.ToString().ToLower() + " || " +       pictures[mynumber209].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber209].Album.Name.ToLower() + @"\" + pictures[mynumber209].Name.ToLower();

					}
					// Slot 210 takes the 210th match. With an empty search on 5,000 pictures, it
					// stores 209.
					if (matchcount == 210)
					{
						mynumber210 = pictureindex;
						picture210 =       pictures[mynumber210].Date.ToString().ToLower() + " || " +       pictures[mynumber210].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber210].Album.Name.ToLower() + @"\" + pictures[mynumber210].Name.ToLower();
					}
					if (matchcount == 211)
					{
						mynumber211 = pictureindex;
						picture211 =       pictures[mynumber211].Date.ToString().ToLower() + " || " +       pictures[mynumber211].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber211].Album.Name.ToLower() + @"\" + pictures[mynumber211].Name.ToLower();

					}
					// The 212th match. A picture's text is lowercased with the same culture as the
					// search test, so the characters stored here match the characters Contains
					// saw.
					if (matchcount == 212)
					{
						mynumber212 = pictureindex;
						picture212 =       pictures[mynumber212].Date.ToString().ToLower() + " || " +       pictures[mynumber212].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber212].Album.Name.ToLower() + @"\" + pictures[mynumber212].Name.ToLower();

					}
					if (matchcount == 213)
					{
						mynumber213 = pictureindex;
						picture213 =       pictures[mynumber213].Date.ToString().ToLower() + " || " +       pictures[mynumber213].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber213].Album.Name.ToLower() + @"\" + pictures[mynumber213].Name.ToLower();

					}
					// Slot 214 takes the 214th match. With every sixth picture matching from 0,
					// its index is 1,278.
					if (matchcount == 214)
					{
						mynumber214 = pictureindex;
						picture214 =       pictures[mynumber214].Date.ToString().ToLower() + " || " +       pictures[mynumber214].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber214].Album.Name.ToLower() + @"\" + pictures[mynumber214].Name.ToLower();

					}
					if (matchcount == 215)
					{
						mynumber215 = pictureindex;
						picture215 =       pictures[mynumber215].Date.ToString().ToLower() + " || " +       pictures[mynumber215].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber215].Album.Name.ToLower() + @"\" + pictures[mynumber215].Name.ToLower();

					}
					// The 216th match. If 216 pictures match and they are the last 216 of a
					// 1,000-picture library, the first fills slot 1 with 784 and this slot stores
					// 999.
					if (matchcount == 216)
					{
						mynumber216 = pictureindex;
						picture216 =       pictures[mynumber216].Date.ToString().ToLower() + " || " +       pictures[mynumber216].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber216].Album.Name.ToLower() + @"\" + pictures[mynumber216].Name.ToLower();

					}
					if (matchcount == 217)
					{
						mynumber217 = pictureindex;
						picture217 =       pictures[mynumber217].Date.ToString().ToLower() + " || " +       pictures[mynumber217].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber217].Album.Name.ToLower() + @"\" + pictures[mynumber217].Name.ToLower();

					}
					// Slot 218 takes the 218th match. A term such as "\\" (two backslashes)
					// matches only pictures whose album name is empty.
					if (matchcount == 218)
					{
						mynumber218 = pictureindex;
						picture218 =       pictures[mynumber218].Date.ToString().ToLower() + " || " +       pictures[mynumber218].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber218].Album.Name.ToLower() + @"\" + pictures[mynumber218].Name.ToLower();

					}
					if (matchcount == 219)
					{
						mynumber219 = pictureindex;
						picture219 =       pictures[mynumber219].Date.ToString().ToLower() + " || " +       pictures[mynumber219].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber219].Album.Name.ToLower() + @"\" + pictures[mynumber219].Name.ToLower();

					}
					// Slot 220 takes the 220th match. With every other picture matching from 0,
					// its index is 438.
					if (matchcount == 220)
					{
						mynumber220 = pictureindex;
						picture220 =       pictures[mynumber220].Date.ToString().ToLower() + " || " +       pictures[mynumber220].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber220].Album.Name.ToLower() + @"\" + pictures[mynumber220].Name.ToLower();
					}
					if (matchcount == 221)
					{
						mynumber221 = pictureindex;
						picture221 =       pictures[mynumber221].Date.ToString().ToLower() + " || " +       pictures[mynumber221].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber221].Album.Name.ToLower() + @"\" + pictures[mynumber221].Name.ToLower();

					}
					// The 222nd match. The stored text is not trimmed or shortened, so long album
					// and file names appear in full here.
					if (matchcount == 222)
					{
						mynumber222 = pictureindex;
						picture222 =       pictures[mynumber222].Date.ToString().ToLower() + " || " +       pictures[mynumber222].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber222].Album.Name.ToLower() + @"\" + pictures[mynumber222].Name.ToLower();
					}
					if (matchcount == 223)
					{
						mynumber223 = pictureindex;
						picture223 =       pictures[mynumber223].Date.ToString().ToLower() + " || " +       pictures[mynumber223].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber223].Album.Name.ToLower() + @"\" + pictures[mynumber223].Name.ToLower();
					}
					// Slot 224 takes the 224th match. Under an empty search, it stores 223.
					if (matchcount == 224)
					{
						mynumber224 = pictureindex;
						picture224 =       pictures[mynumber224].Date.ToString().ToLower() + " || " +       pictures[mynumber224].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber224].Album.Name.ToLower() + @"\" + pictures[mynumber224].Name.ToLower();

					}
					if (matchcount == 225)
					{
						mynumber225 = pictureindex;
						picture225 =       pictures[mynumber225].Date.ToString().ToLower() + " || " +       pictures[mynumber225].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber225].Album.Name.ToLower() + @"\" + pictures[mynumber225].Name.ToLower();
					}
					// The 226th match. Matches may be scattered across the library, so
					// neighbouring slots can hold pictures far apart in pictures.
					if (matchcount == 226)
					{
						mynumber226 = pictureindex;
						picture226 =       pictures[mynumber226].Date.ToString().ToLower() + " || " +       pictures[mynumber226].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber226].Album.Name.ToLower() + @"\" + pictures[mynumber226].Name.ToLower();

					}
					if (matchcount == 227)
					{
						mynumber227 = pictureindex;
						picture227 =       pictures[mynumber227].Date.ToString().ToLower() + " || " +       pictures[mynumber227].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber227].Album.Name.ToLower() + @"\" + pictures[mynumber227].Name.ToLower();

					}
					// Slot 228 takes the 228th match. With every tenth picture matching from 5,
					// its index is 5 + 10 × 227 = 2,275.
					if (matchcount == 228)
					{
						mynumber228 = pictureindex;
						picture228 =       pictures[mynumber228].Date.ToString().ToLower() + " || " +       pictures[mynumber228].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber228].Album.Name.ToLower() + @"\" + pictures[mynumber228].Name.ToLower();

					}
					if (matchcount == 229)
					{
						mynumber229 = pictureindex;
						picture229 =       pictures[mynumber229].Date.ToString().ToLower() + " || " +       pictures[mynumber229].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber229].Album.Name.ToLower() + @"\" + pictures[mynumber229].Name.ToLower();

					}
					// Slot 230 takes the 230th match. If exactly 230 pictures match, this is the
					// last slot written, and slots 231 to 250 keep their earlier values.
					if (matchcount == 230)
					{
						mynumber230 = pictureindex;
						picture230 =       pictures[mynumber230].Date.ToString().ToLower() + " || " +       pictures[mynumber230].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber230].Album.Name.ToLower() + @"\" + pictures[mynumber230].Name.ToLower();
					}
					if (matchcount == 231)
					{
						mynumber231 = pictureindex;
						picture231 =       pictures[mynumber231].Date.ToString().ToLower() + " || " +       pictures[mynumber231].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber231].Album.Name.ToLower() + @"\" + pictures[mynumber231].Name.ToLower();
					}
					// The 232nd match. The count entering the test already includes this picture,
					// so a picture raising the count to 232 fills this slot and no other.
					if (matchcount == 232)
					{
						mynumber232 = pictureindex;
						picture232 =       pictures[mynumber232].Date.ToString().ToLower() + " || " +       pictures[mynumber232].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber232].Album.Name.ToLower() + @"\" + pictures[mynumber232].Name.ToLower();
					}
					if (matchcount == 233)
					{
						mynumber233 = pictureindex;
						picture233 =       pictures[mynumber233].Date.ToString().ToLower() + " || " +       pictures[mynumber233].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber233].Album.Name.ToLower() + @"\" + pictures[mynumber233].Name.ToLower();

					}
					// Slot 234 takes the 234th match. With every third picture matching from 2,
					// its index is 2 + 3 × 233 = 701.
					if (matchcount == 234)
					{
						mynumber234 = pictureindex;
						picture234 =       pictures[mynumber234].Date.ToString().ToLower() + " || " +       pictures[mynumber234].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber234].Album.Name.ToLower() + @"\" + pictures[mynumber234].Name.ToLower();
					}
					if (matchcount == 235)
					{
						mynumber235 = pictureindex;
						picture235 =       pictures[mynumber235].Date.ToString().ToLower() + " || " +       pictures[mynumber235].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber235].Album.Name.ToLower() + @"\" + pictures[mynumber235].Name.ToLower();
					}
					// The 236th match. With an empty search on 236 pictures, this is the last
					// picture, at index 235.
					if (matchcount == 236)
					{
						mynumber236 = pictureindex;
						picture236 =       pictures[mynumber236].Date.ToString().ToLower() + " || " +       pictures[mynumber236].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber236].Album.Name.ToLower() + @"\" + pictures[mynumber236].Name.ToLower();

					}
					if (matchcount == 237)
					{
						mynumber237 = pictureindex;
						picture237 =       pictures[mynumber237].Date.ToString().ToLower() + " || " +       pictures[mynumber237].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber237].Album.Name.ToLower() + @"\" + pictures[mynumber237].Name.ToLower();
					}
					// Slot 238 takes the 238th match. Its index equals the number of pictures
					// added to pictures before this one.
					if (matchcount == 238)
					{
						mynumber238 = pictureindex;
						picture238 =       pictures[mynumber238].Date.ToString().ToLower() + " || " +       pictures[mynumber238].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber238].Album.Name.ToLower() + @"\" + pictures[mynumber238].Name.ToLower();

					}
					if (matchcount == 239)
					{
						mynumber239 = pictureindex;
						picture239 =       pictures[mynumber239].Date.ToString().ToLower() + " || " +       pictures[mynumber239].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber239].Album.Name.ToLower() + @"\" + pictures[mynumber239].Name.ToLower();
					}
					// Slot 240 takes the 240th match. With every other picture matching from 0,
					// its index is 478, well above the slot number.
					if (matchcount == 240)
					{
						mynumber240 = pictureindex;
						picture240 =       pictures[mynumber240].Date.ToString().ToLower() + " || " +       pictures[mynumber240].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber240].Album.Name.ToLower() + @"\" + pictures[mynumber240].Name.ToLower();
					}
					if (matchcount == 241)
					{
						mynumber241 = pictureindex;
						picture241 =       pictures[mynumber241].Date.ToString().ToLower() + " || " +       pictures[mynumber241].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber241].Album.Name.ToLower() + @"\" + pictures[mynumber241].Name.ToLower();

					}
					// The 242nd match. Only eight slots remain after this one, so in a search with
					// many hits the results past slot 250 have no field to go into.
					if (matchcount == 242)
					{
						mynumber242 = pictureindex;
						picture242 =       pictures[mynumber242].Date.ToString().ToLower() + " || " +       pictures[mynumber242].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber242].Album.Name.ToLower() + @"\" + pictures[mynumber242].Name.ToLower();

					}
					if (matchcount == 243)
					{
						mynumber243 = pictureindex;
						picture243 =       pictures[mynumber243].Date.ToString().ToLower() + " || " +       pictures[mynumber243].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber243].Album.Name.ToLower() + @"\" + pictures[mynumber243].Name.ToLower();

					}
					// Slot 244 takes the 244th match. Under an empty search on a library of at
					// least 244 pictures, it stores 243.
					if (matchcount == 244)
					{
						mynumber244 = pictureindex;
						picture244 =       pictures[mynumber244].Date.ToString().ToLower() + " || " +       pictures[mynumber244].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber244].Album.Name.ToLower() + @"\" + pictures[mynumber244].Name.ToLower();
					}
					if (matchcount == 245)
					{
						mynumber245 = pictureindex;
						picture245 =       pictures[mynumber245].Date.ToString().ToLower() + " || " +       pictures[mynumber245].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber245].Album.Name.ToLower() + @"\" + pictures[mynumber245].Name.ToLower();
					}
					// The 246th match. With matches at every fourth picture from 0, this slot
					// stores 980.
					if (matchcount == 246)
					{
						mynumber246 = pictureindex;
						picture246 =       pictures[mynumber246].Date.ToString().ToLower() + " || " +       pictures[mynumber246].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber246].Album.Name.ToLower() + @"\" + pictures[mynumber246].Name.ToLower();

					}
					if (matchcount == 247)
					{
						mynumber247 = pictureindex;
						picture247 =       pictures[mynumber247].Date.ToString().ToLower() + " || " +       pictures[mynumber247].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber247].Album.Name.ToLower() + @"\" + pictures[mynumber247].Name.ToLower();

					}
					// Slot 248 takes the 248th match. If the library contains exactly 248 matches,
					// this is the highest slot written in the call.
					if (matchcount == 248)
					{
						mynumber248 = pictureindex;
						picture248 =       pictures[mynumber248].Date.ToString().ToLower() + " || " +       pictures[mynumber248].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber248].Album.Name.ToLower() + @"\" + pictures[mynumber248].Name.ToLower();

					}
					// The 249th match. With an empty search on a library of 249 pictures, this
					// slot takes the last picture, at index 248, and slot 250 is never reached.
					if (matchcount == 249)
					{
						mynumber249 = pictureindex;
						picture249 =       pictures[mynumber249].Date.ToString().ToLower() + " || " +       pictures[mynumber249].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber249].Album.Name.ToLower() + @"\" + pictures[mynumber249].Name.ToLower();
					}
					// This is the highest numbered slot. A match whose count goes past 250 reaches
					// no block, so it is not stored in any slot, although its Picture is still in
					// pictures and the loop keeps scanning the rest of the library.
					if (matchcount == 250)
					{
						// The stored index is still a position in the full pictures list, so it
						// can be well above 250 when many non-matching pictures come before this
						// match.
						mynumber250 = pictureindex;
						// With 400 matching pictures, this block runs once, for the 250th. Matches
						// 251 to 400 then raise the count to 400 without touching any slot, so
						// slots 1 to 250 are the only record of this call's results.
						picture250 =       pictures[mynumber250].Date.ToString().ToLower() + " || " +       pictures[mynumber250].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber250].Album.Name.ToLower() + @"\" + pictures[mynumber250].Name.ToLower();
					}
				}
				// The index advances after each picture whether it matched or not. At the start of
				// every iteration it equals the number of pictures already added, so after the Add
				// it is the index of the current picture.
				pictureindex++;

			}
			
		}
		
	}
	
	
}
