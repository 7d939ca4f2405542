/*
 * Holds per-letter word lists as public data with no methods of its own: one array of upper-case
 * words for each letter from A to Z, plus az_array with one word per letter. It also exposes
 * references to the UI, audio and game managers and an EventSystem, an integer index, and an empty
 * 15-slot word buffer, all of which are set from outside or in the Unity Inspector. Within a_array
 * the words run from shorter to longer, from AUXOLOGY at 8 letters to ALLOPOLYPLOIDS at 14, while
 * y_array and z_array follow no length order.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Because the class derives from MonoBehaviour and its fields are public, Unity serializes them.
/// Once the component sits on a scene object or prefab, the values saved there override the
/// initializers written here. Editing a word in this source may therefore not change an already
/// placed instance until its component is reset or the value is edited in the Inspector.
/// </summary>
public class alphabetsManager : MonoBehaviour
{
    /// <summary>
    /// Reference to the UI manager component. Nothing in this class assigns it, so it stays null
    /// unless it is set in the Inspector or by other code.
    /// </summary>
    public UI_Manager uiManager;
    /// <summary>
    /// The AudioManager whose play methods switch and play sound clips. Like the other references,
    /// it must be wired before use, or any call through it throws a NullReferenceException.
    /// </summary>
    public AudioManager audioManager;
    /// <summary>
    /// Reference to the GameManager component, which this class leaves null until it is assigned
    /// from outside.
    /// </summary>
    public GameManager gmManager;
    /// <summary>
    /// Unity's EventSystem, written with its full namespace even though the file also imports
    /// UnityEngine.EventSystems; with that import, the bare name EventSystem resolves to the same
    /// type.
    /// </summary>
    public UnityEngine.EventSystems.EventSystem ev;
    /// <summary>
    /// Integer field with no initializer, so it holds 0 until the Inspector or other code sets it.
    /// </summary>
    public int alphabetIndex;
    /// <summary>
    /// Fixed buffer of 15 strings, all null until filled. Its length matches the 15 words in
    /// a_array, so copying that array into it fits exactly, while the 26-entry az_array would not
    /// fit. A serialized value in a scene replaces this initializer, so the actual length there can
    /// differ.
    /// </summary>
    public string[] wordArray = new string[15];

    //A ARRAY

    public string[] a_array = new string [] 
    {
        "AUXOLOGY", 
        "ABDICATOR", 
        "ADUMBRATE", 
        "ABERRANTLY", 
        "ABNEGATION", 
        "APOCRYPHAL", 
        "ANGUILLIFORM", 
        "ADSCITITIOUS", 
        "ABSQUATULATE", 
        "AMPHITHEATRE", 
        "APPURTENANCE", 
        "ANTEDILUVIAN", 
        "ANTIMETABOLE", 
        "ANACHRONISTIC", 
        "ALLOPOLYPLOIDS"
    };
    
    
    
    //B ARRAY
    
    public string[] b_array = new string [] 
    {
        "BOMBYX",
        "BOSQUET",
        "BENZYLS",
        "BRACKING",
        "BRABITTY",
        "BROOKLYN",
        "BADMINTON",
        "BOMBASTIC",
        "BANKRUPTCY",
        "BRACEVILLE",
        "BINGHAMTON",
        "BIBLOGRAPHY",
        "BRACKENBURY",
        "BIODIVERSITY",
        "BRACKETCEPTION"
    };
    
    
    //C ARRAY
    
    public string[] c_array = new string [] 
    {
        "CONSCIOUS",
        "CHAMELEON",
        "CAPRICIOUS",
        "CHANDELIER",
        "COMMISSION",
        "CACOPHONOUS",
        "CLANDESTINE",
        "CARTOGRAPHER",
        "CONTEMPORARY",
        "CONSTITUTION",
        "COMPREHENSIVE",
        "CIRCUMLOCUTION",
        "CORRESPONDENCE",
        "CHOLELITHIASIS",
        "CHARACTERISTIC"
    };
    
    //D ARRAY
    
    public string[] d_array = new string [] 
    {
        "DYSTOPIAN",
        "DICHOTOMY",
        "DEXTERITY",
        "DILETTANTE",
        "DIAPHANOUS",
        "DESCENDANT",
        "DEBILITATE",
        "DISGRUNTLED",
        "DISCREPANCY",
        "DETRIMENTAL",
        "DELETERIOUS",
        "DISINGENUOUS",
        "DISPASSIONATE",
        "DISCONCERTING",
        "DISENFRANCHISE"
    };
    
    //E ARRAY
    public string[] e_array = new string [] 
    {
        "EXEMPLIFY",
        "EUPHEMISM",
        "ETYMOLOGY",
        "EGREGIOUS",
        "EBULLIENT",
        "EXPATRIATE",
        "EXOCORIATE",
        "EQUIVOCATE",
        "EQUESTRIAN",
        "ENTOMOLOGY",
        "EXPECTORATE",
        "EXPLOITATION",
        "ENTREPRENEUR",
        "EFFERVESCENT",
        "EMBELLISHMENT"
    };
    
    //F ARRAY
    public string[] f_array = new string [] 
    {
        "FLUMMOX",
        "FACETIAE",
        "FIBROIDS",
        "FRACTIOUS",
        "FORTITUDE",
        "FACSIMILE",
        "FACETIOUS",
        "FRAUDELENT",
        "FORTUITOUS",
        "FOREBODING",
        "FIGURATIVE",
        "FASTIDIOUS",
        "FORTHCOMING",
        "FIGMENTATION",
        "FLABBERGASTED"
    };
    
    //G ARRAY
    public string[] g_array = new string [] 
    {
        "GAULEITER",
        "GARRULOUS",
        "GAMINESQUE",
        "GADZOOKERY",
        "GARDEVISURE",
        "GLANDIFEROUS",
        "GIGANTOMACHY",
        "GEROMORPHISM",
        "GAUDILOQUENT",
        "GALLINACEOUS",
        "GALACTOMETER",
        "GEOCHRONOLOGY",
        "GENETHLIALOGY",
        "GEOTHERMOMETER",
        "GASTROENTRITIS"
    };
    
    //H ARRAY
    public string[] h_array = new string [] 
    {
        "HIRSUTE",
        "HALCYON",
        "HEGUMENE",
        "HAWSEHOLE",
        "HEMORRHAGE",
        "HEBEPHRENIA",
        "HARENGIFORM",
        "HERBIVOROUS",
        "HAPHAZARDLY",
        "HEDERIFEROUS",
        "HAPAXANTHOUS",
        "HAEMATAULICS",
        "HIEROGLYPHIC",
        "HECATONTARCHY",
        "HETEROGENEOUS"
    };
    
    //I ARRAY
    public string[] i_array = new string [] 
    {
        "INNUENDO",
        "ICHNEUMON",
        "IMBROGLIO",
        "INCUNABULUM",
        "ILLECEBROUS",
        "INALIENABLE",
        "IMPECUNIOUS",
        "IAMBOGRAPHER",
        "INCORRIGIBLE",
        "IDIOSYNCRASY",
        "IMPERSEVERANT",
        "INCONSPICUOUS",
        "IMPERCEPTIBLE",
        "IATROCHEMISTRY",
        "ICHTHYOPHAGOUS"
    };
    
    //J ARRAY
    
    public string[] j_array = new string [] 
    {
        "JOUSTING",
        "JUMENTOUS",
        "JIGGUMBOB",
        "JUXTAPOSE",
        "JARGONELLE",
        "JABBERWOCK",
        "JOCOSERIOUS",
        "JURIMETRICS",
        "JINRICKSHAS",
        "JUVENESCENT",
        "JEJUNENESSES",
        "JESUITOCRACY",
        "JACULIFEROUS",
        "JUGLANDACEOUS",
        "JURISPRUDENCE"
    };
    
    //K ARRAY
    public string[] k_array = new string [] 
    {
        "KYACKS",
        "KWANZAS",
        "KIKSHAWS",
        "KAZATZKA",
        "KARROZZIN",
        "KERYGMATIC",
        "KNIGHTHOOD",
        "KATABOTHRON",
        "KENNEBECKER",
        "KAPNOGRAPHY",
        "KAMELAUKION",
        "KETTLESTITCH",
        "KARYOKENISIS",
        "KATHAROMETER",
        "KALEIDOPHONE"
    };
    
    //L ARRAY
    public string[] l_array = new string [] 
    {
        "LEGULEIAN",
        "LAQUEARIA",
        "LAGNIAPPE",
        "LEPORIFORM",
        "LAUTITIOUS",
        "LAPPACEOUS",
        "LAMBREQUIN",
        "LAMPROPHONY",
        "LEIOTRICHOUS",
        "LATICIFEROUS",
        "LARYNGOSCOPE",
        "LAEVODUCTION",
        "LABTEBRICOLE",
        "LENDRUMBILATE",
        "LECTISTERNIUM"
    };
    
    
    //M ARRAY
    public string[] m_array = new string [] 
    {
        "MENAGERIE",
        "MATRIACHY",
        "MISCONTRUE",
        "MALINGERER",
        "MELLIFLUOUS",
        "MALAPROPISM",
        "MAGISTERIAL",
        "MACULOMANCY",
        "MERETRICIOUS",
        "MACROPTEROUS",
        "MACHAIRODONT",
        "METAMORPHOSIS",
        "MATERIALISTIC",
        "MALACOPHONOUS",
        "MALACISSATION"
    };
    
    //N ARRAY
    public string[] n_array = new string [] 
    {
        "NYMPHET",
        "NOUVEAU",
        "NOTORIETY",
        "NALTREXONE",
        "NIFEDIPINE",
        "NEPHRITIDES",
        "NASOPHARYNX",
        "NEWSWEEKLIES",
        "NEURASTHENIA",
        "NEURAMINIDASE",
        "NORTRIPTYLINE",
        "NEUROENDOCRINE",
        "NITROCELLULOSE",
        "NEURORADIOLOGY",
        "NUTRACEUTICALS"
    };
    
    //O ARRAY
    public string[] o_array = new string [] 
    {
        "OEUVRE",
        "OLIVACEOUS",
        "OROPHARYNX",
        "OFFICIALESE",
        "OLIGOCHAETE",
        "OXYACETYLENE",
        "OVEREMBELLISH",
        "OSTEOMYELITIS",
        "ODONTOGLOSSUM",
        "OVOVIVIPAROUS",
        "OMPHALOSKEPSIS",
        "OBSEQUIOUSNESS",
        "OTOLARYNGOLOGY",
        "ONCHOCERCIASIS",
        "OSTEOSARCOMATA"
    };
    
    //P ARRAY
    public string[] p_array = new string [] 
    {
        "PERCEIVE",
        "POLYSTYRENE",
        "PROPHYLAXIS",
        "PARSIMONIOUS",
        "PREECLAMPSIA",
        "PHAGOCYTOSIS",
        "PRESBYTERIAN",
        "POLYPROPYLENE",
        "PHENCYCLIDINE",
        "PARAMYXOVIRUS",
        "PHARMACOPOEIA",
        "PSEUDEPIGRAPHA",
        "PECTINESTERASE",
        "PHENYLTHIOUREA",
        "PYELONEPHRITIS"
    };
    
    //Q ARRAY
    public string[] q_array = new string [] 
    {
        "QUAIGH",
        "QUASSIAS",
        "QUINTETTES",
        "QUESADILLA",
        "QUEBRACHOS",
        "QUADRENNIUM",
        "QUIESCENCES",
        "QUINQUENNIA",
        "QUADRIPARTITE",
        "QUINTILLIONTH",
        "QUINTESSENTIAL",
        "QUALMISHNESSES",
        "QUASIPARTICLES",
        "QUESTIONNAIRES",
        "QUINDECILLIONS"
    };
    
    //R ARRAY
    public string[] r_array = new string [] 
    {
        "REASSESS",
        "ROTISSERIE",
        "REPERTOIRE",
        "ROTOGRAVURE",
        "RATATOUILLE",
        "RECONSECRATE",
        "RECONNOITRES",
        "RESTAURATEUR",
        "RETICULOCYTE",
        "RAPACIOUSNESS",
        "RECONVEYANCES",
        "RHOMBENCEPHALA",
        "RECONNAISSANCE",
        "RIBONUCLEOSIDE",
        "RHINENCEPHALIC"
    };
    
    //S ARRAY
    public string[] s_array = new string [] 
    {
        "SILAGE",
        "SYNONYMOUS",
        "SACRILEGIOUS",
        "SEMILITERATE",
        "STERCORACEOUS",
        "SPOROPOLLENIN",
        "SCHIZOPHRENIA",
        "STREPTOCOCCUS",
        "SYRINGOMYELIA",
        "SCHADENFREUDE",
        "SANSCULOTTISMS",
        "SEPTUAGENARIAN",
        "SESQUIPEDALIAN",
        "SULFINPYRAZONE",
        "SCRUPULOSITIES"
    };
    
    //T ARRAY
    public string[] t_array = new string [] 
    {
        "TURQUOISE",
        "TWENTIETH",
        "TOURNIQUET",
        "THROMBOSIS",
        "TRIFLURALIN",
        "TELEUTOSPORE",
        "TRIGLYCERIDE",
        "TRACHEOSTOMY",
        "TENOSYNOVITIS",
        "TRAPEZOHEDRON",
        "THEATRICALISMS",
        "TELANGIECTASIA",
        "THYROTOXICOSIS",
        "THYMECTOMIZING",
        "THAUMATURGISTS"
    };
    
    //U ARRAY
    public string[] u_array = new string [] 
    {
        "URETHRA",
        "UBIQUITOUS",
        "UNCONSCIOUS",
        "UNBEKNOWNST",
        "UNFATHOMABLE",
        "UNSCRUPULOUS",
        "UNFORESEEABLE",
        "UNCONCEIVABLE",
        "UNINTELLIGIBLE",
        "UNDERSECRETARY",
        "UNOSTENTATIOUS",
        "ULTRAMICROTOME",
        "UNDERACHIEVERS",
        "UNCTUOUSNESSES",
        "UNACCUSTOMEDLY"
    };
    
    //V ARRAY
    public string[] v_array = new string [] 
    {
        "VIZSLA",
        "VERDIGRIS",
        "VALLECULAE",
        "VICEGERENTS",
        "VICHYSSOISE",
        "VICISSITUDE",
        "VESUVIANITE",
        "VINAIGRETTE",
        "VOLATILITIES",
        "VISCOSIMETER",
        "VEXILLOLOGIES",
        "VIDEOCASSETTE",
        "VETERINARIANS",
        "VITELLOGENESIS",
        "VERISIMILITUDE"
    };
    
    //W ARRAY
    public string[] w_array = new string [] 
    {
        "WOLVERINE",
        "WAMPUMPEAG",
        "WATERCRESS",
        "WILDEBEEST",
        "WISENHEIMER",
        "WITENAGEMOTE",
        "WHENCESOEVER",
        "WALLYDRAIGLES",
        "WOEBEGONENESS",
        "WOLLASTONITES",
        "WHIGMALEERIES",
        "WHIPPOORWILLS",
        "WELTANSCHAUUNG",
        "WHORTLEBERRIES",
        "WHIPPERSNAPPER"
    };
    
    //x ARRAY
    public string[] x_array = new string [] 
    {
        "XYLYL",
        "XYSTOI",
        "XENOCRYST",
        "XERODERMAE",
        "XANTHOPHYLL",
        "XIPHISTERNA",
        "XYLOGRAPHIC",
        "XYLOPHONISTS",
        "XEROPHTHALMIA",
        "XENODIAGNOSIS",
        "XENOPHOBICALLY",
        "XENOPUS",
        "XANTHEIN",
        "XENOBLAST",
        "XENOLITHIC"
    };
    
    //Y ARRAY
    public string[] y_array = new string [] 
    {
        "YARBOROUGH",
        "YARMULKE",
        "YGGDRASIL",
        "YAHRZEITS",
        "YULETIDE",
        "YAKUZA",
        "YANQUIS",
        "YARDIE",
        "YAPOK",
        "YASHMAK",
        "YARDSTICK",
        "YOCTOSECOND",
        "YESTERNIGHT",
        "YESTERYEARS",
        "YEOMANRIES"
    };
    
    //z ARRAY
    public string[] z_array = new string [] 
    {
        "ZEITGEIST",
        "ZIDOVUDINE",
        "ZOETROPE",
        "ZOROASTRIAN",
        "ZUCCHETTO",
        "ZWIEBACK",
        "ZYGOSPORE",
        "ZYGOTE",
        "ZEALOUS",
        "ZEOLITE",
        "ZEPPELIN",
        "ZIGGURAT",
        "ZIGZAG",
        "ZODIAC",
        "ZIRCONIUM"
    };

    /// <summary>
    /// Holds one word per letter in alphabetical order, so a letter's position equals its distance
    /// from 'A': 'A' is 0, 'M' is 12 (MYELENCEPHALON), and 'Z' is 25 (ZOOXANTHELLAE), for 26
    /// entries in all. The entries are upper case and mostly 14 letters long, with ZOOXANTHELLAE
    /// having 13. Some words also appear in the letter arrays, such as ICHTHYOPHAGOUS in i_array
    /// and OTOLARYNGOLOGY in o_array, so a search by text can match in both places.
    /// </summary>
    public string[] az_array = new string [] 
    {
		"ADENOCARCINOMA",
		"BOUILLABAISSES",
		"CHOLINESTERASE",
		"DEMISEMIQUAVER",
		"ERYTHROPOIETIN",
		"FEUILLETONISTS",
		"GEWURZTRAMINER",
		"HYPERAESTHESIA",
		"ICHTHYOPHAGOUS",
		"JURISPRUDENCES",
		"KREMLINOLOGIES",
		"LIEBFRAUMILCHS",
		"MYELENCEPHALON",
		"NOREPINEPHRINE",
		"OTOLARYNGOLOGY",
		"POLYACRYLAMIDE",
		"QUADRUMVIRATES",
		"REJUVENESCENCE",
		"SEPTUAGENARIAN",
		"THYROTOXICOSIS",
		"UNOSTENTATIOUS",
		"VITELLOGENESES",
		"WORDSMITHERIES",
		"XEROPHTHALMIAS",
		"YOUTHFULNESSES",
		"ZOOXANTHELLAE"
	};
}
