/*
 * Holds the state of a song-search screen: the media library handle, the list of matching songs,
 * the search term, and two parallel banks of 250 fields, one of names and one of index numbers.
 * The constructor stores the search term and does nothing else, so right after construction the
 * library and the list are null, every name slot is null and every index slot is 0. A name slot is
 * matched to its index slot only by their shared three-digit suffix, so podcast042 goes with
 * mynumber042. There is no array, so the slots cannot be walked in a loop, and code must name each
 * one.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Media;

namespace ZuneTools
{
    /// <summary>
    /// Song search: the songs whose names contain the search term. Nothing in the program opens
    /// it as a screen yet (the main menu's Podcasts entry is not implemented).
    /// </summary>
    partial class mypodcastscreen : GameScreen
    {
        #region FIELDS
        /// <summary>
        /// This field has no initializer and the constructor does not set it, so it stays null
        /// until assigned; calling any member on it before then throws a NullReferenceException.
        /// </summary>
        private MediaLibrary mediaLibrary;
        /// <summary>
        /// Starts as null, not as an empty list, so code that reads Count or loops over it must
        /// first assign a list. After that, an empty list is what marks a search that found
        /// nothing.
        /// </summary>
        private List<Song> mypodcasts;
        /// <summary>
        /// Keeps the constructor argument exactly as given: null, an empty string or mixed case are
        /// stored with no check, trimming or case change. Any code that compares names against it
        /// must therefore cope with a null term and with an empty one.
        /// </summary>
        private string search;

        /// <summary>
        /// Fixed set of 250 name slots, paired one-for-one with the index slots below.
        /// </summary>
        private string podcast001, podcast002, podcast003, podcast004, podcast005, podcast006, podcast007,
        podcast008, podcast009, podcast010, podcast011, podcast012, podcast013, podcast014,
        podcast015, podcast016, podcast017, podcast018, podcast019, podcast020, podcast021,
        podcast022, podcast023, podcast024, podcast025, podcast026, podcast027, podcast028,
        podcast029, podcast030, podcast031, podcast032, podcast033, podcast034, podcast035,
        podcast036, podcast037, podcast038, podcast039, podcast040, podcast041, podcast042,
        podcast043, podcast044, podcast045, podcast046, podcast047, podcast048, podcast049,
        podcast050, podcast051, podcast052, podcast053, podcast054, podcast055, podcast056,
        podcast057, podcast058, podcast059, podcast060, podcast061, podcast062, podcast063,
        podcast064, podcast065, podcast066, podcast067, podcast068, podcast069, podcast070,
        podcast071, podcast072, podcast073, podcast074, podcast075, podcast076, podcast077,
        podcast078, podcast079, podcast080, podcast081, podcast082, podcast083, podcast084,
        podcast085, podcast086, podcast087, podcast088, podcast089, podcast090, podcast091,
        podcast092, podcast093, podcast094, podcast095, podcast096, podcast097, podcast098,
        podcast099, podcast100, podcast101, podcast102, podcast103, podcast104, podcast105,
        podcast106, podcast107, podcast108, podcast109, podcast110, podcast111, podcast112,
        podcast113, podcast114, podcast115, podcast116, podcast117, podcast118, podcast119,
        podcast120, podcast121, podcast122, podcast123, podcast124, podcast125, podcast126,
        podcast127, podcast128, podcast129, podcast130, podcast131, podcast132, podcast133,
        podcast134, podcast135, podcast136, podcast137, podcast138, podcast139, podcast140,
        podcast141, podcast142, podcast143, podcast144, podcast145, podcast146, podcast147,
        podcast148, podcast149, podcast150, podcast151, podcast152, podcast153, podcast154,
        podcast155, podcast156, podcast157, podcast158, podcast159, podcast160, podcast161,
        podcast162, podcast163, podcast164, podcast165, podcast166, podcast167, podcast168,
        podcast169, podcast170, podcast171, podcast172, podcast173, podcast174, podcast175,
        podcast176, podcast177, podcast178, podcast179, podcast180, podcast181, podcast182,
        podcast183, podcast184, podcast185, podcast186, podcast187, podcast188, podcast189,
        podcast190, podcast191, podcast192, podcast193, podcast194, podcast195, podcast196,
        podcast197, podcast198, podcast199, podcast200, podcast201, podcast202, podcast203,
        podcast204, podcast205, podcast206, podcast207, podcast208, podcast209, podcast210,
        podcast211, podcast212, podcast213, podcast214, podcast215, podcast216, podcast217,
        podcast218, podcast219, podcast220, podcast221, podcast222, podcast223, podcast224,
        podcast225, podcast226, podcast227, podcast228, podcast229, podcast230, podcast231,
        podcast232, podcast233, podcast234, podcast235, podcast236, podcast237, podcast238,
        podcast239, podcast240, podcast241, podcast242, podcast243, podcast244, podcast245,
        podcast246, podcast247, podcast248, podcast249, podcast250;

        /// <summary>
        /// This index bank matches the name bank above slot for slot by suffix, in the same order.
        /// As int fields they all start at 0, and 0 is also a valid first index, so a 0 alone does
        /// not show whether a slot has been filled. Changing the capacity of 250 means adding or
        /// removing fields in both banks, with matching suffixes.
        /// </summary>
        private int mynumber001, mynumber002, mynumber003, mynumber004, mynumber005, mynumber006, mynumber007,
        mynumber008, mynumber009, mynumber010, mynumber011, mynumber012, mynumber013, mynumber014,
        mynumber015, mynumber016, mynumber017, mynumber018, mynumber019, mynumber020, mynumber021,
        mynumber022, mynumber023, mynumber024, mynumber025, mynumber026, mynumber027, mynumber028,
        mynumber029, mynumber030, mynumber031, mynumber032, mynumber033, mynumber034, mynumber035,
        mynumber036, mynumber037, mynumber038, mynumber039, mynumber040, mynumber041, mynumber042,
        mynumber043, mynumber044, mynumber045, mynumber046, mynumber047, mynumber048, mynumber049,
        mynumber050, mynumber051, mynumber052, mynumber053, mynumber054, mynumber055, mynumber056,
        mynumber057, mynumber058, mynumber059, mynumber060, mynumber061, mynumber062, mynumber063,
        mynumber064, mynumber065, mynumber066, mynumber067, mynumber068, mynumber069, mynumber070,
        mynumber071, mynumber072, mynumber073, mynumber074, mynumber075, mynumber076, mynumber077,
        mynumber078, mynumber079, mynumber080, mynumber081, mynumber082, mynumber083, mynumber084,
        mynumber085, mynumber086, mynumber087, mynumber088, mynumber089, mynumber090, mynumber091,
        mynumber092, mynumber093, mynumber094, mynumber095, mynumber096, mynumber097, mynumber098,
        mynumber099, mynumber100, mynumber101, mynumber102, mynumber103, mynumber104, mynumber105,
        mynumber106, mynumber107, mynumber108, mynumber109, mynumber110, mynumber111, mynumber112,
        mynumber113, mynumber114, mynumber115, mynumber116, mynumber117, mynumber118, mynumber119,
        mynumber120, mynumber121, mynumber122, mynumber123, mynumber124, mynumber125, mynumber126,
        mynumber127, mynumber128, mynumber129, mynumber130, mynumber131, mynumber132, mynumber133,
        mynumber134, mynumber135, mynumber136, mynumber137, mynumber138, mynumber139, mynumber140,
        mynumber141, mynumber142, mynumber143, mynumber144, mynumber145, mynumber146, mynumber147,
        mynumber148, mynumber149, mynumber150, mynumber151, mynumber152, mynumber153, mynumber154,
        mynumber155, mynumber156, mynumber157, mynumber158, mynumber159, mynumber160, mynumber161,
        mynumber162, mynumber163, mynumber164, mynumber165, mynumber166, mynumber167, mynumber168,
        mynumber169, mynumber170, mynumber171, mynumber172, mynumber173, mynumber174, mynumber175,
        mynumber176, mynumber177, mynumber178, mynumber179, mynumber180, mynumber181, mynumber182,
        mynumber183, mynumber184, mynumber185, mynumber186, mynumber187, mynumber188, mynumber189,
        mynumber190, mynumber191, mynumber192, mynumber193, mynumber194, mynumber195, mynumber196,
        mynumber197, mynumber198, mynumber199, mynumber200, mynumber201, mynumber202, mynumber203,
        mynumber204, mynumber205, mynumber206, mynumber207, mynumber208, mynumber209, mynumber210,
        mynumber211, mynumber212, mynumber213, mynumber214, mynumber215, mynumber216, mynumber217,
        mynumber218, mynumber219, mynumber220, mynumber221, mynumber222, mynumber223, mynumber224,
        mynumber225, mynumber226, mynumber227, mynumber228, mynumber229, mynumber230, mynumber231,
        mynumber232, mynumber233, mynumber234, mynumber235, mynumber236, mynumber237, mynumber238,
        mynumber239, mynumber240, mynumber241, mynumber242, mynumber243, mynumber244, mynumber245,
        mynumber246, mynumber247, mynumber248, mynumber249, mynumber250;
        #endregion

        /// <summary>
        /// Takes the search term as the screen's only input and does no library access or matching,
        /// so building the screen cannot fail on the media library. It chains to no other
        /// constructor, so the GameScreen base is built through its parameterless constructor.
        /// </summary>
        public mypodcastscreen(string newsearch)
        {
            // The term is stored as a reference and not normalised. Strings are immutable, so the
            // stored value stays fixed even if the caller later assigns its own variable again.
            search = newsearch;
        }
    }
}
