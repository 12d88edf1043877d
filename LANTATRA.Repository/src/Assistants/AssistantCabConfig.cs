/*
 * Loads barcode layouts from CAB_CONFIG joined with CAB_STRUCTURE into Config, grouped by barcode
 * length, and matches scanned barcodes against them. Instance creates the shared object on first
 * access and runs Init; after that, TestBarcode only reads Config. Init merges the joined rows
 * into configurations with per-sequence field lengths, appends a built-in 12-character default and
 * sorts each length bucket by check length.
 */
using LANTATRA.Entity;
using LANTATRA.Repository.Common;
using SQLite;
using System;
using System.Collections.Generic;

namespace LANTATRA.Repository.Assistants
{
    public class AssistantCabConfig : BaseAssistant
    {
        /// <summary>
        /// Because of the left join, a configuration with no structure rows still appears once;
        /// Init then gets an empty field length, which falls back to 0.
        /// </summary>
        const string configQuery = @"select
CCO_NB_BARCODES, CCO_IS_CONCATENATED,  CCO_BARCODE_LENGTH,  CCO_CONCATENATED_LENGTH, CCO_CHECK_START, CCO_CHECK_LENGTH, CCO_CHECK_TEXT
, CCO_COMPANY_ID,CCO_ACCOUNT_ID,CCO_SOLD_PRODUCT_ID,CCO_BARCODE_TYPE

 , CCS_BARCODE_SEQ
, CCS_FIELD_LENGTH
  from   CAB_CONFIG
 
 left join CAB_STRUCTURE
 on CCS_COMPANY_ID = CCO_COMPANY_ID
  and CCS_ACCOUNT_ID = CCO_ACCOUNT_ID
  and CCS_SOLD_PRODUCT_ID = CCO_SOLD_PRODUCT_ID
  and CCS_BARCODE_TYPE = CCO_BARCODE_TYPE
";


        static AssistantCabConfig _instance;

        private AssistantCabConfig()
        {
        }

        public static AssistantCabConfig Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AssistantCabConfig();
                    _instance.Init();
                }
                return _instance;
            }
        }

        public Dictionary<int, List<EntityCABConfiguration>> Config { get; set; } = new Dictionary<int, List<EntityCABConfiguration>>();

        /// <summary>
        /// Only the bucket keyed by cab.Length is searched, and the first entry whose Test accepts
        /// the barcode is returned, so list order decides between overlapping entries; returns null
        /// when nothing matches.
        /// </summary>
        public EntityCABConfiguration TestBarcode(string cab)
        {
            if (Config.TryGetValue(cab.Length, out List<EntityCABConfiguration> list))
            {
                foreach (EntityCABConfiguration item in list)
                {
                    if (item.Test(cab))
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        public void Init()
        {
            // Clearing first lets Init run again to reload without duplicating entries.
            Config.Clear();
            List<EntityCABConfigurationSelectable> rows;
            using(SQLiteConnection conn = DbHelper.ReadOnlyConnection())
            {
                SQLiteCommand cmd = conn.CreateCommand(configQuery);
                rows = cmd.ExecuteQuery<EntityCABConfigurationSelectable>();
                conn.Close();
            }


            foreach (EntityCABConfigurationSelectable item in rows)
            {
                // One configuration spans one joined row per structure row, so an entry already
                // stored is reused; otherwise the row object itself is stored.
                EntityCABConfiguration entityCABConfiguration = FindConfig(item);
                if (null == entityCABConfiguration)
                {
                    entityCABConfiguration = item;
                    AddConfig(item);
                }

                EntityCABStruct cabStruct = null;
                int barcodeSeq = Convert.ToInt32(item.CCS_BARCODE_SEQ);

                if (!int.TryParse(item.CCS_FIELD_LENGTH, out int fieldLength))
                {
                    fieldLength = 0;
                }

                entityCABConfiguration.LstStruct.TryGetValue(barcodeSeq, out cabStruct);
                if (cabStruct == null)
                {
                    cabStruct = new EntityCABStruct
                    {
                        BARCODE_SEQ = barcodeSeq,
                        FIELD_LENGTH = fieldLength
                    };

                    entityCABConfiguration.LstStruct.Add(barcodeSeq, cabStruct);
                }
                else
                {
                    // A repeated sequence adds to the existing length: rows for sequence 2 with
                    // lengths 4 and 6 give FIELD_LENGTH 10.
                    cabStruct.FIELD_LENGTH += fieldLength;
                }
            }

            //create a default config always valid
            EntityCABConfiguration defaultConfig = new EntityCABConfiguration
            {
                CCO_NB_BARCODES = 1,
                CCO_IS_CONCATENATED = 0,
                CCO_BARCODE_LENGTH = 12,
                CCO_CONCATENATED_LENGTH = -1,
                CCO_CHECK_START = 1,
                CCO_CHECK_LENGTH = 2,
                CCO_CHECK_TEXT = "RT",
                CCO_BARCODE_TYPE = "TRIP"
            };
            // It is added after the database rows, so it shares the length-12 bucket with any
            // loaded 12-character configurations.
            defaultConfig.LstStruct.Add(1, new EntityCABStruct { BARCODE_SEQ = 1, FIELD_LENGTH = 12 });
            AddConfig(defaultConfig);


            foreach (List<EntityCABConfiguration> item in Config.Values)
            {
                // Sorted by descending check length: a length-12 entry with check length 4 is
                // tried before the default with 2. List.Sort is unstable, so ties have no fixed
                // order.
                item.Sort((x, y) => y.CCO_CHECK_LENGTH.CompareTo(x.CCO_CHECK_LENGTH));
            }
        }

        EntityCABConfiguration FindConfig(EntityCABConfigurationSelectable cabCfg)
        {
            EntityCABConfiguration item = null;
            // Searches only the bucket for the row's barcode length and returns the entry that ==
            // reports equal to the row, or null.
            Config.TryGetValue(cabCfg.CCO_BARCODE_LENGTH, out List<EntityCABConfiguration> conf);
            if (conf != null)
            {
                item = conf.Find(p => p == cabCfg);
            }

            return item;
        }

        void AddConfig(EntityCABConfiguration cabCfg)
        {
            if (!Config.ContainsKey(cabCfg.CCO_BARCODE_LENGTH))
            {
                Config.Add(cabCfg.CCO_BARCODE_LENGTH, new List<EntityCABConfiguration>());
            }

            Config[cabCfg.CCO_BARCODE_LENGTH].Add(cabCfg);
        }


    }
}
