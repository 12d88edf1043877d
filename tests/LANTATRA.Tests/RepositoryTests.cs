/*
 * Tests that the repository assistants read rows written straight into a fresh SQLite file. The
 * constructor registers a temporary file helper and creates the schema at its database path, so
 * tables exist before any test inserts. Insert writes entity rows through its own connection, and
 * the static or singleton assistants then query the same file. The barcode singleton keeps its
 * loaded rules between tests, so a test that inserts rules must call Init again before it reads
 * them.
 */
using System.Collections.Generic;
using System.Linq;
using LANTATRA.Entity;
using LANTATRA.Protocol;
using LANTATRA.Repository.Assistants;
using SQLite;
using Xunit;

namespace LANTATRA.Tests
{
    public class RepositoryTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own database file.
        /// </summary>
        readonly string _db;

        public RepositoryTests()
        {
            // Register also puts the helper in the IoC container as the IFileHelper singleton, so
            // the assistants resolve this same folder.
            _db = TempFileHelper.Register().DbFilePath;
            Assert.True(AssistantDataBase.Init(_db, false));
        }

        /// <summary>
        /// The connection is closed by the using block before the assistants read, so the rows are
        /// already in the file when they open it.
        /// </summary>
        void Insert(params object[] rows)
        {
            using (var conn = new SQLiteConnection(_db, false))
                conn.InsertAll(rows);
        }

        [Fact]
        public void ParametersAreReadWithTheirDefaults()
        {
            Insert(new REF_PARAMETERS { PAR_CODE = "PICTURESIZE", PAR_VALEUR = "800" },
                   new REF_PARAMETERS { PAR_CODE = "AskForUnknownCAB", PAR_VALEUR = "True" },
                   new REF_PARAMETERS { PAR_CODE = "CHATURLBASE", PAR_VALEUR = "http://127.0.0.1:5000" });

            Assert.Equal("http://127.0.0.1:5000", AssistantParameters.GetString("CHATURLBASE", ""));
            Assert.Equal("none", AssistantParameters.GetString("APIKEY", "none"));
            // The stored text "800" parses to 800, so the default 500 is not used.
            Assert.Equal(800, AssistantParameters.GetInt("PICTURESIZE", 500));
            // "CHATURLBASE" holds a URL, which is not a number, so GetInt falls back to the
            // default 500.
            Assert.Equal(500, AssistantParameters.GetInt("CHATURLBASE", 500));
            Assert.True(AssistantParameters.GetBoolean("AskForUnknownCAB", false));
            // "800" is not a boolean, so the default false is returned.
            Assert.False(AssistantParameters.GetBoolean("PICTURESIZE", false));
        }

        [Fact]
        public void TranslationsAreLookedUpByLanguageAndApplication()
        {
            // LOGIN exists in two languages for one application, and MENU exists in FR for another
            // application.
            Insert(new LIBHRT { IDHRT = 1, LIB_CODE = "LOGIN", LIB_LANGUE = "FR", COAPPLI = "ViaAndroid", LIB_TRADUCTION = "Connexion" },
                   new LIBHRT { IDHRT = 2, LIB_CODE = "LOGIN", LIB_LANGUE = "EN", COAPPLI = "ViaAndroid", LIB_TRADUCTION = "Login" },
                   new LIBHRT { IDHRT = 3, LIB_CODE = "MENU", LIB_LANGUE = "FR", COAPPLI = "DorveTec", LIB_TRADUCTION = "Menu NTruck" });
            var trad = new AssistantTraduction();

            Assert.True(trad.TryGetTranslation("LOGIN", "FR", "ViaAndroid", out string fr));
            Assert.Equal("Connexion", fr);
            Assert.True(trad.TryGetTranslation("LOGIN", "EN", "ViaAndroid", out string en));
            Assert.Equal("Login", en);
            Assert.False(trad.TryGetTranslation("UNKNOWN", "EN", "ViaAndroid", out _));
            Assert.True(trad.HasLanguage("FR"));
            Assert.False(trad.HasLanguage("DE"));
            // FR is on two rows but is expected once, so languages come back distinct. The order
            // is not fixed, so the list is sorted before comparing.
            Assert.Equal(new[] { "EN", "FR" }, trad.GetLanguages().OrderBy(l => l));
        }

        [Fact]
        public void ParcelConfigFlagsFollowTheirRows()
        {
            Insert(new PARCEL_CONFIG { CFG_ID = 1, XACCOUNTID = "ACC1", SPRID = "P1", CONF_TYPE = "HORAIRE" },
                   new PARCEL_CONFIG { CFG_ID = 2, XACCOUNTID = "ACC1", SPRID = "P2", CONF_TYPE = "SWIPE" },
                   new PARCEL_CONFIG { CFG_ID = 3, XACCOUNTID = "PAYX", CONF_TYPE = "ANOONOBC" });

            Assert.True(AssistantParcelConfig.HasConfigHoraire("ACC1", "P1"));
            // The P2 row has the SWIPE type, so the flag also has to match on CONF_TYPE, not just
            // on the account and product.
            Assert.False(AssistantParcelConfig.HasConfigHoraire("ACC1", "P2"));
            Assert.True(AssistantParcelConfig.HasConfigSwipe("ACC1", "P2"));
            Assert.True(AssistantParcelConfig.HasConfigAnoOnOBC("PAYX"));
            // ACC1 has rows, but none of them is of the ANOONOBC type.
            Assert.False(AssistantParcelConfig.HasConfigAnoOnOBC("ACC1"));
        }

        [Fact]
        public void BarcodeRulesAreMatchedByLengthAndCheckText()
        {
            // One rule accepts barcodes of length 10 whose characters 1 to 2 read "PK". Two
            // structure rows share sequence 2, with lengths 4 and 3.
            Insert(new CAB_CONFIG { CCO_ID = 1, CCO_COMPANY_ID = "C", CCO_ACCOUNT_ID = "A", CCO_SOLD_PRODUCT_ID = "S", CCO_BARCODE_TYPE = "PCL",
                                    CCO_NB_BARCODES = 2, CCO_BARCODE_LENGTH = 10, CCO_CHECK_START = 1, CCO_CHECK_LENGTH = 2, CCO_CHECK_TEXT = "PK" },
                   new CAB_STRUCTURE { CCS_ID = 1, CCS_COMPANY_ID = "C", CCS_ACCOUNT_ID = "A", CCS_SOLD_PRODUCT_ID = "S", CCS_BARCODE_TYPE = "PCL", CCS_BARCODE_SEQ = 1, CCS_FIELD_LENGTH = 10 },
                   new CAB_STRUCTURE { CCS_ID = 2, CCS_COMPANY_ID = "C", CCS_ACCOUNT_ID = "A", CCS_SOLD_PRODUCT_ID = "S", CCS_BARCODE_TYPE = "PCL", CCS_BARCODE_SEQ = 2, CCS_FIELD_LENGTH = 4 },
                   new CAB_STRUCTURE { CCS_ID = 3, CCS_COMPANY_ID = "C", CCS_ACCOUNT_ID = "A", CCS_SOLD_PRODUCT_ID = "S", CCS_BARCODE_TYPE = "PCL", CCS_BARCODE_SEQ = 2, CCS_FIELD_LENGTH = 3 });
            // Without this reload, the singleton would keep the rules it loaded earlier and would
            // not see the inserted rows.
            AssistantCabConfig.Instance.Init();

            // The lowercase "pk" is still expected to match, and the check start of 1 points at
            // the first character.
            EntityCABConfiguration parcel = AssistantCabConfig.Instance.TestBarcode("pk12345678");
            Assert.Equal(EntityCABConfiguration.CAB_TYPE.COLIS, parcel.CABTYPE);
            // 7 is the sum of the sequence-2 field lengths: 4 + 3.
            Assert.Equal(7, parcel.NextCabLength(2));
            // No VOYAGE rule was inserted here, yet this barcode is expected to resolve to one.
            Assert.Equal(EntityCABConfiguration.CAB_TYPE.VOYAGE, AssistantCabConfig.Instance.TestBarcode("RT1234567890").CABTYPE);
            // The length is right but the check text differs, so there is no match.
            Assert.Null(AssistantCabConfig.Instance.TestBarcode("XX12345678"));
            // The check text matches but the length is 3 rather than 10.
            Assert.Null(AssistantCabConfig.Instance.TestBarcode("PK1"));
        }

        [Fact]
        public void BarcodeRulesLoadedAgainEqualTheirFirstLoadAsKeys()
        {
            // This reads whatever rules the singleton already holds from earlier loads.
            EntityCABConfiguration first = AssistantCabConfig.Instance.TestBarcode("RT1234567890");
            AssistantCabConfig.Instance.Init();
            EntityCABConfiguration again = AssistantCabConfig.Instance.TestBarcode("RT1234567890");

            // Init builds new objects, yet they compare equal and hash alike, so the HashSet
            // lookup still finds the first one.
            Assert.NotSame(first, again);
            Assert.Contains(again, new HashSet<EntityCABConfiguration> { first });
        }
    }
}
