/*
 * Holds the system-wide settings of the central service, read from one INIStore per system code
 * and exposed as typed read-only properties, each with a built-in fallback for keys the store
 * lacks. The shared instance from INIInstance or GetInstance is built once under a named mutex and
 * filled by doLoad, which runs every section loader in a fixed sequence. List sections are kept as
 * raw strings at load time and parsed into item objects only on first access, and doLoadOwner
 * drops those parsed caches. Reload and Refresh update that same instance in place. GetINIStrings
 * and SaveINIStrings work on separate throwaway instances to read or write the raw store text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Mail;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Central
{
    /// <summary>
    /// for INI File
    /// </summary>
    public class INISystemValues
    {
        /// <summary>
        /// Process-wide instance. It stays null until the first INIInstance access and is assigned
        /// only after a full doLoad. Nothing in this class assigns it a second time, because Reload
        /// and Refresh change the existing object's properties instead of swapping the instance.
        /// </summary>
        private static INISystemValues s_INISystemValues = null;

        /// <summary>
        /// For INI's Helper
        /// </summary>
        public static string[] GetINIStrings()
        {
            // A separate instance that is not the cached one, so reading the raw text never
            // disturbs the values other callers see. The constructor only opens the store and
            // loads nothing, which is enough to inspect StoreCDNotFound and INIRecordStrings.
            INISystemValues loINISystemValues = new INISystemValues();

            // When no store exists yet for this system code, every section loader runs once
            // against the empty store and the store is then saved under the system code. The first
            // call therefore creates the store before any text is returned.
            if (loINISystemValues.m_INIStore.StoreCDNotFound == true)
            {
                loINISystemValues.doLoad();
                // Save runs only after doLoad, so every loader has queried its keys before the
                // store is written under UCSEnvironments.SystemCD.
                loINISystemValues.m_INIStore.Save(UCSEnvironments.SystemCD);

                // A second fresh instance reopens the store after the save, so the strings
                // returned below are read from the store as saved rather than from the object that
                // did the writing.
                loINISystemValues = new INISystemValues();
            }

            // The raw record lines of the store, one string per entry, returned without any
            // parsing into typed values.
            return loINISystemValues.m_INIStore.INIRecordStrings;
        }

        public static void SaveINIStrings(string[] inINIStrings)
        {
            // Writes through a throwaway instance that never runs doLoad, so the cached shared
            // instance keeps its old values until Reload or Refresh is called on it.
            INISystemValues loINISystemValues = new INISystemValues();

            // The strings are handed to the store as they are; this class does not validate them
            // before saving, so a bad value surfaces only when a loader or a lazy list later reads
            // it.
            loINISystemValues.m_INIStore.Save_INIStrings(inINIStrings);
        }

        /// <summary>
        /// Static Instance
        /// </summary>
        public static INISystemValues INIInstance
        {
            get
            {
                // The first check runs without the mutex, so once the instance exists every later
                // access returns it without any waiting.
                if (s_INISystemValues == null)
                {
                    // The named mutex with the Global range code lets only one caller at a time
                    // reach the construction code. It is disposed by the using block even when the
                    // load throws, so a failed attempt does not leave it held.
                    using (WaitMutex loWaitMutex = new WaitMutex("lorrevia.com.UCS.Central.INISystemValues.GetInstance", WaitMutex.MutexRangeCode.Global))
                    {
                        // Second check inside the mutex: a caller that waited while another one
                        // built the instance now finds it set and skips a second load.
                        if (s_INISystemValues == null)
                        {
                            INISystemValues loINISystemValues = new INISystemValues();

                            // Loading into a local first and assigning the static field only
                            // afterwards means no caller can receive an instance whose properties
                            // are still at their type defaults. If doLoad throws, the field stays
                            // null and the next access tries again.
                            loINISystemValues.doLoad();

                            s_INISystemValues = loINISystemValues;
                        }
                    }
                }

                // Every caller gets the same object, so values changed by Reload or Refresh are
                // seen by all holders of the reference.
                return s_INISystemValues;
            }
        }

        /// <summary>
        /// Static Instance
        /// </summary>
        public static INISystemValues GetInstance()
        {
            // The same object as INIInstance. Both names lead to the one lazily built instance,
            // including its first-time load.
            return INIInstance;
        }

        #region Core Members

        /// <summary>
        /// The application name and the store name, together with the owner ID derived from the
        /// system code, select which INIStore this class opens.
        /// </summary>
        private const string c_AppName = "UCSINIStore";
        private const string c_StoreName = "SYSTEMVALUES";
        /// <summary>
        /// The current backing store. Reload replaces this object with a new one, while Refresh
        /// keeps it and asks it to update itself. Every loader and every indexer read in this class
        /// goes through this field.
        /// </summary>
        private INIStore m_INIStore;

        /// <summary>
        /// Private Constructor
        /// </summary>
        private INISystemValues()
        {
            // Only opens the store. All properties stay at their type defaults and the list
            // strings stay null until doLoad runs, so the lazy list accessors must not be used on
            // an instance that was never loaded.
            m_INIStore = doINIStoreCreate();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private INIStore doINIStoreCreate()
        {
            // The owner ID comes from the system code, so every instance for the same system code
            // opens the same store. The two trailing false flags are passed through unchanged.
            return new INIStore(c_AppName, Code_OwnerCD.GetID(UCSEnvironments.SystemCD), c_StoreName, false, false);
        }

        /// <summary>
        /// 再読み込み
        /// </summary>
        public void Reload()
        {
            // Opens a brand-new store object before reading, so values come from a fresh read
            // whether or not the store would have reported a change.
            m_INIStore = doINIStoreCreate();

            // Runs the full set of loaders. doLoadOwner inside it also clears the parsed list
            // caches, so lists are parsed again from the new strings.
            doLoad();
        }

        /// <summary>
        /// 最新化
        /// </summary>
        public void Refresh()
        {
            // When the store's own Refresh returns false, the loaders are skipped and every
            // property keeps its current value. Only a true result triggers a full doLoad.
            if (m_INIStore.Refresh() == false)
                return;

            doLoad();
        }

        #endregion Core Members

        #region Load Methods

        /// <summary>
        /// ロード開始処理
        /// </summary>
        private void doLoad()
        {
            // Runs each section loader once, in this order. No loader reads a property that
            // another loader sets, so the order matters only inside single loaders, such as the
            // second Twilio callback URI. An exception in any loader stops the sequence, and later
            // sections keep their previous values.
            doLoadOwner();
            doLoadNode();
            doLoadUser();
            doLoadAPI();
            doLoadOwnerMail();
            doLoadNodeMail();
            doLoadCenterUserMail();
            doLoadUserMail();
            doLoadAppOwnerMail();
            doLoadWebMessage();
            doLoadSMTP();
            doLoadNotificationMessage();
            doLoadDaily();
            doLoadTwilio();
            doLoadManualPhone();
            doLoadStatistics();
            doLoadDBClean();
            doLoadMultiOwner();
            doLoadWebHook();
            doLoadSlack();
            doLoadTeams();
            doLoadCounter();
            doLoadAnother();
            doLoadResponseWatch();
        }

        #endregion Load Methods

        #region OwnerAttribute

        private const string c_OwnerAttributes = "OwnerAttributes";
        private string[] m_INIOwnerAttributeStrings;
        private INIOwnerAttribute[] m_INIOwnerAttributes;

        /// <summary>
        /// OwnerAttribute一覧
        /// </summary>
        public INIOwnerAttribute[] INIOwnerAttributes
        {
            get
            {
                // Parsed on first access instead of at load time. doLoadOwner sets this field back
                // to null, so the first access after a reload parses the new strings.
                if (m_INIOwnerAttributes == null)
                {
                    // Locks on the instance itself. Every lazy list of this class uses that same
                    // lock, so only one thread parses at a time, even across different lists.
                    lock (this)
                    {
                        // Second check under the lock: a thread that waited while another one
                        // parsed finds the array already set and reuses it.
                        if (m_INIOwnerAttributes == null)
                        {
                            // The source strings are never empty here: doLoadOwner substitutes a
                            // single default record when the store has none, so the array gets at
                            // least one element.
                            INIOwnerAttribute[] loINIOwnerAttributes = new INIOwnerAttribute[m_INIOwnerAttributeStrings.Length];

                            for (int lxx = 0; lxx < m_INIOwnerAttributeStrings.Length; lxx++ )
                            {
                                // Each raw line is handed to INIOwnerAttribute as a whole. The
                                // element order matches the store order, which decides which entry
                                // wins when two entries share a code.
                                loINIOwnerAttributes[lxx] = new INIOwnerAttribute(m_INIOwnerAttributeStrings[lxx]);
                            }

                            // The array is filled completely in a local before being published. A
                            // reader that passes the outer null check therefore never sees a list
                            // with unfilled slots.
                            m_INIOwnerAttributes = loINIOwnerAttributes;
                        }
                    }
                }

                return m_INIOwnerAttributes;
            }
        }

        /// <summary>
        /// OwnerAttributeCDについてCheckする
        /// </summary>
        public bool CheckOwnerAttributeCD(string inOwnerAttributeCD)
        {
            INIOwnerAttribute loINIOwnerAttribute;

            // The found entry is discarded; only the yes or no answer is returned.
            return CheckOwnerAttributeCD(inOwnerAttributeCD, out loINIOwnerAttribute);
        }

        /// <summary>
        /// OwnerAttributeCDについてCheckする
        /// </summary>
        public bool CheckOwnerAttributeCD(string inOwnerAttributeCD, out INIOwnerAttribute outINIOwnerAttribute)
        {
            string lsOwnerAttributeCD;

            // The input is first checked and normalised by Code_OwnerAttributeCD.Check. Any result
            // other than Normal ends the search at once with a null out value. The normalised text
            // in lsOwnerAttributeCD, not the raw input, is what gets compared.
            if (Code_OwnerAttributeCD.Check(inOwnerAttributeCD, out lsOwnerAttributeCD) != Code_OwnerAttributeCD.CheckResultCode.Normal)
            {
                outINIOwnerAttribute = null;

                return false;
            }

            // Linear search with exact string equality against each entry's code. Reading the
            // property here triggers the lazy parse on the first call.
            foreach (INIOwnerAttribute loINIOwnerAttribute in this.INIOwnerAttributes)
            {
                if (loINIOwnerAttribute.OwnerAttributeCD == lsOwnerAttributeCD)
                {
                    // The first match in store order is returned, so a duplicate code later in the
                    // list is never reached.
                    outINIOwnerAttribute = loINIOwnerAttribute;

                    return true;
                }
            }

            // A well-formed code with no matching entry gives the same result as a malformed one:
            // false with a null out value.
            outINIOwnerAttribute = null;

            return false;
        }

        /// <summary>
        /// OwnerAttributeCDからINIOwnerAttribute取得
        /// </summary>
        /// <returns>INIOwnerAttribute</returns>
        public INIOwnerAttribute GetINIOwnerAttribute(string inOwnerAttributeCD)
        {
            INIOwnerAttribute loINIOwnerAttribute;

            // Turns a failed check, whether the code was malformed or simply not listed, into a
            // UserException. The message carries the caller's original text, not the normalised
            // code.
            if (CheckOwnerAttributeCD(inOwnerAttributeCD, out loINIOwnerAttribute) == false)
                throw new UserException("OwnerAttribute Not Found:" + inOwnerAttributeCD);

            return loINIOwnerAttribute;
        }

        #endregion OwnerAttribute

        #region SharedDBGroup

        private const string c_SharedDBGroups = "SharedDBGroups";
        private string[] m_INISharedDBGroupStrings;
        private INISharedDBGroup[] m_INISharedDBGroups;

        /// <summary>
        /// SharedDBGroup一覧
        /// </summary>
        public INISharedDBGroup[] INISharedDBGroups
        {
            get
            {
                // Same lazy, locked, build-then-publish pattern as INIOwnerAttributes, over the
                // shared DB group strings. doLoadOwner resets this cache too, and an empty section
                // there becomes one default record, so at least one group exists.
                if (m_INISharedDBGroups == null)
                {
                    lock (this)
                    {
                        if (m_INISharedDBGroups == null)
                        {
                            INISharedDBGroup[] loINISharedDBGroups = new INISharedDBGroup[m_INISharedDBGroupStrings.Length];

                            for (int lxx = 0; lxx < m_INISharedDBGroupStrings.Length; lxx++)
                            {
                                // One INISharedDBGroup per raw line, kept in store order.
                                loINISharedDBGroups[lxx] = new INISharedDBGroup(m_INISharedDBGroupStrings[lxx]);
                            }

                            m_INISharedDBGroups = loINISharedDBGroups;
                        }
                    }
                }

                return m_INISharedDBGroups;
            }
        }

        /// <summary>
        /// SharedDBGroupCDについてCheckする
        /// </summary>
        public bool CheckSharedDBGroupCD(string inSharedDBGroupCD)
        {
            INISharedDBGroup loINISharedDBGroup;

            // Only the boolean survives; the matched group is dropped.
            return CheckSharedDBGroupCD(inSharedDBGroupCD, out loINISharedDBGroup);
        }

        /// <summary>
        /// SharedDBGroupCDについてCheckする
        /// </summary>
        public bool CheckSharedDBGroupCD(string inSharedDBGroupCD, out INISharedDBGroup outINISharedDBGroup)
        {
            string lsSharedDBGroupCD;

            // Validated and normalised through Code_SharedDBGroupCD.Check first. Only a Normal
            // result reaches the search, which compares the normalised code and returns the first
            // matching group.
            if (Code_SharedDBGroupCD.Check(inSharedDBGroupCD, out lsSharedDBGroupCD) != Code_SharedDBGroupCD.CheckResultCode.Normal)
            {
                outINISharedDBGroup = null;

                return false;
            }

            foreach (INISharedDBGroup loINISharedDBGroup in this.INISharedDBGroups)
            {
                if (loINISharedDBGroup.SharedDBGroupCD == lsSharedDBGroupCD)
                {
                    outINISharedDBGroup = loINISharedDBGroup;

                    return true;
                }
            }

            // Valid but unknown code: false with a null out value, just like an invalid one.
            outINISharedDBGroup = null;

            return false;
        }

        /// <summary>
        /// SharedDBGroupCDからINISharedDBGroup取得
        /// </summary>
        /// <returns>INISharedDBGroup</returns>
        public INISharedDBGroup GetINISharedDBGroup(string inSharedDBGroupCD)
        {
            INISharedDBGroup loINISharedDBGroup;

            // Either failure, malformed or not listed, becomes a UserException naming the original
            // input.
            if (CheckSharedDBGroupCD(inSharedDBGroupCD, out loINISharedDBGroup) == false)
                throw new UserException("SharedDBGroup Not Found:" + inSharedDBGroupCD);

            return loINISharedDBGroup;
        }

        #endregion SharedDBGroup

        #region SalesNodeTypeGroup

        private const string c_SalesNodeTypeGroups = "SalesNodeTypeGroups";
        private string[] m_INISalesNodeTypeGroupStrings;
        private INISalesNodeTypeGroup[] m_INISalesNodeTypeGroups;

        /// <summary>
        /// SalesNodeTypeGroup一覧
        /// </summary>
        public INISalesNodeTypeGroup[] INISalesNodeTypeGroups
        {
            get
            {
                // Lazily parsed like the other lists. It is reset by doLoadOwner, and an empty
                // section there is replaced by one default record before this runs.
                if (m_INISalesNodeTypeGroups == null)
                {
                    lock (this)
                    {
                        if (m_INISalesNodeTypeGroups == null)
                        {
                            INISalesNodeTypeGroup[] loINISalesNodeTypeGroups = new INISalesNodeTypeGroup[m_INISalesNodeTypeGroupStrings.Length];

                            for (int lxx = 0; lxx < m_INISalesNodeTypeGroupStrings.Length; lxx++)
                            {
                                // Each raw line becomes one INISalesNodeTypeGroup, in store order.
                                loINISalesNodeTypeGroups[lxx] = new INISalesNodeTypeGroup(m_INISalesNodeTypeGroupStrings[lxx]);
                            }

                            m_INISalesNodeTypeGroups = loINISalesNodeTypeGroups;
                        }
                    }
                }

                return m_INISalesNodeTypeGroups;
            }
        }

        /// <summary>
        /// SalesNodeTypeGroupCDについてCheckする
        /// </summary>
        public bool CheckSalesNodeTypeGroupCD(string inSalesNodeTypeGroupCD)
        {
            INISalesNodeTypeGroup loINISalesNodeTypeGroup;

            // Returns only whether the code resolves; the group itself is dropped.
            return CheckSalesNodeTypeGroupCD(inSalesNodeTypeGroupCD, out loINISalesNodeTypeGroup);
        }

        /// <summary>
        /// SalesNodeTypeGroupCDについてCheckする
        /// </summary>
        public bool CheckSalesNodeTypeGroupCD(string inSalesNodeTypeGroupCD, out INISalesNodeTypeGroup outINISalesNodeTypeGroup)
        {
            string lsSalesNodeTypeGroupCD;

            // Code_SalesNodeTypeGroupCD.Check must return Normal. The normalised code is then
            // matched exactly, and the first group in store order wins.
            if (Code_SalesNodeTypeGroupCD.Check(inSalesNodeTypeGroupCD, out lsSalesNodeTypeGroupCD) != Code_SalesNodeTypeGroupCD.CheckResultCode.Normal)
            {
                outINISalesNodeTypeGroup = null;

                return false;
            }

            foreach (INISalesNodeTypeGroup loINISalesNodeTypeGroup in this.INISalesNodeTypeGroups)
            {
                if (loINISalesNodeTypeGroup.SalesNodeTypeGroupCD == lsSalesNodeTypeGroupCD)
                {
                    outINISalesNodeTypeGroup = loINISalesNodeTypeGroup;

                    return true;
                }
            }

            // No group carries this code, so the result is false with null.
            outINISalesNodeTypeGroup = null;

            return false;
        }

        /// <summary>
        /// SalesNodeTypeGroupCDからINISalesNodeTypeGroup取得
        /// </summary>
        /// <returns>INISalesNodeTypeGroup</returns>
        public INISalesNodeTypeGroup GetINISalesNodeTypeGroup(string inSalesNodeTypeGroupCD)
        {
            INISalesNodeTypeGroup loINISalesNodeTypeGroup;

            // Throws UserException with the caller's original text when the check fails for either
            // reason.
            if (CheckSalesNodeTypeGroupCD(inSalesNodeTypeGroupCD, out loINISalesNodeTypeGroup) == false)
                throw new UserException("SalesNodeTypeGroup Not Found:" + inSalesNodeTypeGroupCD);

            return loINISalesNodeTypeGroup;
        }

        #endregion SalesNodeTypeGroup

        #region Owner

        private const string c_Mail_FromAddress = "Mail_FromAddress";
        private const string c_Mail_UseReplyTos = "Mail_UseReplyTos";
        private const string c_Mail_SubjectPrefix = "Mail_SubjectPrefix";

        /// <summary>送信元電子メールアドレス（外部送信用）</summary>
        public string Mail_FromAddress
        {
            get;
            private set;
        }

        /// <summary>ReplyToを補充する</summary>
        public bool Mail_UseReplyTos
        {
            get;
            private set;
        }

        /// <summary>件名の頭につける文字列</summary>
        public string Mail_SubjectPrefix
        {
            get;
            private set;
        }

        private const string c_CreateOwner_StatusHoldingTimeMinutes = "CreateOwner_StatusHoldingTimeMinutes";
        private const string c_CreateOwner_NodeActiveHoldingTimeMonths = "CreateOwner_NodeActiveHoldingTimeMonths";
        private const string c_CreateOwner_StatisticsTimeZoneMinutes = "CreateOwner_StatisticsTimeZoneMinutes";
        private const string c_CreateOwner_ConsoleMessageHoldingTimeDays = "CreateOwner_ConsoleMessageHoldingTimeDays";
        private const string c_CreateOwner_ConsoleMessageUnreadHoldingTimeDays = "CreateOwner_ConsoleMessageUnreadHoldingTimeDays";
        private const string c_CreateOwner_SystemMessageVersion = "CreateOwner_SystemMessageVersion";

        /// <summary>状態保持時間（分）</summary>
        public int CreateOwner_StatusHoldingTimeMinutes
        {
            get;
            private set;
        }

        /// <summary>ノード状態保有時間（月）</summary>
        public int CreateOwner_NodeActiveHoldingTimeMonths
        {
            get;
            private set;
        }

        /// <summary>統計時間間隔（分）</summary>
        public int CreateOwner_StatisticsTimeZoneMinutes
        {
            get;
            private set;
        }

        /// <summary>コンソールメッセージ保存時間（日）</summary>
        public int CreateOwner_ConsoleMessageHoldingTimeDays
        {
            get;
            private set;
        }

        /// <summary>コンソールメッセージ未受信保存時間（日）</summary>
        public int CreateOwner_ConsoleMessageUnreadHoldingTimeDays
        {
            get;
            private set;
        }

        /// <summary>システムメッセージ初期バージョン</summary>
        public SystemMessageVersionCode CreateOwner_SystemMessageVersion
        {
            get;
            private set;
        }

        private const string c_RemoveOwner_RejectBufferHour = "RemoveOwner_RejectBufferHour";

        /// <summary>
        /// 解約拒否の猶予時間(解約確定日時経過後の、オーナ操作はじく時間)
        /// </summary>
        public int RemoveOwner_RejectBufferHour
        {
            get;
            private set;
        }

        public UTCDateTime GetRejectTime(UTCDateTime inEndTime)
        {
            // Adds RemoveOwner_RejectBufferHour hours to the given end time. With the default of
            // 24, an end time of 10:00 yields 10:00 on the following day; a negative configured
            // value would move the result earlier. The setting is read at each call, so a reload
            // takes effect at once.
            return new UTCDateTime(inEndTime.DateTime.AddHours(RemoveOwner_RejectBufferHour));
        }

        #endregion Owner

        #region Node

        private const string c_WebGateRoutes = "WebGateRoutes";
        private string[] m_INIWebGateRouteStrings;
        private INIWebGateRoute[] m_INIWebGateRoutes;

        /// <summary>WebGateRoute一覧 </summary>
        public INIWebGateRoute[] INIWebGateRoutes
        {
            get
            {
                // Lazily parsed route list. It is reset by doLoadOwner, where an empty section
                // becomes a single route built from Code_WebGateRouteCD.Default_WebGateRouteCD.
                if (m_INIWebGateRoutes == null)
                {
                    lock (this)
                    {
                        if (m_INIWebGateRoutes == null)
                        {
                            INIWebGateRoute[] loINIWebGateRoute = new INIWebGateRoute[m_INIWebGateRouteStrings.Length];

                            for (int lxx = 0; lxx < m_INIWebGateRouteStrings.Length; lxx++)
                            {
                                // One INIWebGateRoute per raw line, in store order.
                                loINIWebGateRoute[lxx] = new INIWebGateRoute(m_INIWebGateRouteStrings[lxx]);
                            }

                            m_INIWebGateRoutes = loINIWebGateRoute;
                        }
                    }
                }

                return m_INIWebGateRoutes;
            }
        }

        /// <summary>
        /// WebGateRouteCDについてCheckする
        /// </summary>
        public bool CheckWebGateRouteCD(string inWebGateRouteCD)
        {
            INIWebGateRoute loINIWebGateRoute;

            // Only the yes or no answer is kept.
            return CheckWebGateRouteCD(inWebGateRouteCD, out loINIWebGateRoute);
        }

        /// <summary>
        /// WebGateRouteCDについてCheckする
        /// </summary>
        public bool CheckWebGateRouteCD(string inWebGateRouteCD, out INIWebGateRoute outINIWebGateRoute)
        {
            string lsWebGateRouteCD;

            // The route code must pass Code_WebGateRouteCD.Check with Normal. The normalised value
            // is then compared exactly, and the first route in store order wins.
            if (Code_WebGateRouteCD.Check(inWebGateRouteCD, out lsWebGateRouteCD) != Code_WebGateRouteCD.CheckResultCode.Normal)
            {
                outINIWebGateRoute = null;

                return false;
            }

            foreach (INIWebGateRoute loINIWebGateRoute in this.INIWebGateRoutes)
            {
                if (loINIWebGateRoute.WebGateRouteCD == lsWebGateRouteCD)
                {
                    outINIWebGateRoute = loINIWebGateRoute;

                    return true;
                }
            }

            // A valid code with no route gives false and null, the same as an invalid code.
            outINIWebGateRoute = null;

            return false;
        }

        /// <summary>
        /// WebGateRouteCDからINIWebGateRoute取得
        /// </summary>
        /// <returns>INIWebGateRoute</returns>
        public INIWebGateRoute GetINIWebGateRoute(string inWebGateRouteCD)
        {
            INIWebGateRoute loINIWebGateRoute;

            // A failed lookup of either kind becomes a UserException carrying the original input.
            if (CheckWebGateRouteCD(inWebGateRouteCD, out loINIWebGateRoute) == false)
                throw new UserException("WebGateRoute Not Found:" + inWebGateRouteCD);

            return loINIWebGateRoute;
        }

        private const string c_MonitorDataExpireHours = "MonitorDataExpireHours";
        private const string c_SkipExceptedMessageOwnerCDs = "SkipExceptedMessageOwnerCDs";

        /// <summary>
        /// 監視連携用のパラメータ有効期限（時間）
        /// </summary>
        public int MonitorDataExpireHours
        {
            get;
            private set;
        }
        /// <summary>除外メッセージの適用除外オーナー</summary>
        public bool Check_SkipExceptedMessageOwner(string inOwnerID)
        {
            // Compares against owner IDs derived from SkipExceptedMessageOwnerCDs, not against the
            // codes themselves, so callers must pass an owner ID. The first call triggers that
            // derivation, and an invalid code in the list throws from here. An empty list returns
            // false.
            foreach (string lsSkipExceptedMessageOwnerID in this.SkipExceptedMessageOwnerIDs)
            {
                if (inOwnerID == lsSkipExceptedMessageOwnerID)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>除外メッセージの適用除外オーナー</summary>
        public string[] SkipExceptedMessageOwnerCDs
        {
            get;
            private set;
        }

        private string[] m_SkipExceptedMessageOwnerIDs = null;

        /// <summary>除外メッセージの適用除外オーナー</summary>
        public string[] SkipExceptedMessageOwnerIDs
        {
            get
            {
                // Derived lazily from the codes loaded by doLoadOwner, and reset to null there, so
                // a reload recomputes the IDs from the new codes.
                if (m_SkipExceptedMessageOwnerIDs == null)
                {
                    // Shares the instance lock with the other lazy lists, so conversion and list
                    // parsing never run at the same time.
                    lock (this)
                    {
                        if (m_SkipExceptedMessageOwnerIDs == null)
                        {
                            // An empty code list yields an empty but non-null array. That array is
                            // cached, so the conversion does not repeat on later calls.
                            string[] loSkipExceptedMessageOwnerIDs = new string[this.SkipExceptedMessageOwnerCDs.Length];

                            for (int lxx = 0; lxx < this.SkipExceptedMessageOwnerCDs.Length; lxx++)
                            {
                                string lsResult;

                                // Each code must pass Code_OwnerCD.Check_All with Normal. One bad
                                // entry aborts the whole conversion before anything is cached, so
                                // every later access throws again until the store is corrected and
                                // reloaded.
                                if (Code_OwnerCD.Check_All(this.SkipExceptedMessageOwnerCDs[lxx], out lsResult) != Code_OwnerCD.CheckResultCode.Normal)
                                    throw new UserException("Invalid INIStore/SkipExceptedMessageOwnerCDs:" + lsResult);

                                // The checked value returned in lsResult, not the raw store text,
                                // is what gets turned into an ID.
                                loSkipExceptedMessageOwnerIDs[lxx] = Code_OwnerCD.GetID(lsResult);
                            }

                            // Published only after every code converted, so readers never see a
                            // partly filled array.
                            m_SkipExceptedMessageOwnerIDs = loSkipExceptedMessageOwnerIDs;
                        }
                    }
                }

                return m_SkipExceptedMessageOwnerIDs;
            }
        }

        private const string c_MaximumNodeCount_Agent = "MaximumNodeCount_Agent";

        /// <summary>エージェント最大登録数</summary>
        public int MaximumNodeCount_Agent
        {
            get;
            private set;
        }

        private const string c_MaximumNodeCount_NetworkDevice = "MaximumNodeCount_NetworkDevice";

        /// <summary>ネットワークデバイス最大登録数</summary>
        public int MaximumNodeCount_NetworkDevice
        {
            get;
            private set;
        }

        private void doLoadOwner()
        {
            // An OwnerAttributes section with no entries falls back to one built-in record.
            // INIOwnerAttributes therefore always has at least one item for the lookups to search.
            if (m_INIStore[c_OwnerAttributes].Params.Length == 0)
            {
                m_INIOwnerAttributeStrings = new string[1];
                m_INIOwnerAttributeStrings[0] = "Default,Default,Default,false,false,false,false,true,false,false,false,false,false";
            }
            else
            {
                // Otherwise the store's parameter lines are used as they are, one record per line,
                // without checking them here. Parsing and any errors happen later, on first access
                // to INIOwnerAttributes.
                m_INIOwnerAttributeStrings = m_INIStore[c_OwnerAttributes].Params;
            }


            // Same fallback rule for shared DB groups: an empty section becomes one built-in
            // record.
            if (m_INIStore[c_SharedDBGroups].Params.Length == 0)
            {
                m_INISharedDBGroupStrings = new string[1];
                m_INISharedDBGroupStrings[0] = "Default,500,500,";
            }
            else
            {
                m_INISharedDBGroupStrings = m_INIStore[c_SharedDBGroups].Params;
            }

            // The same again for sales node type groups. The built-in record is passed to
            // INISalesNodeTypeGroup unchanged on first access.
            if (m_INIStore[c_SalesNodeTypeGroups].Params.Length == 0)
            {
                m_INISalesNodeTypeGroupStrings = new string[1];
                m_INISalesNodeTypeGroupStrings[0] = "Default,100;110;120;130;200;220;230;300;400";
            }
            else
            {
                m_INISalesNodeTypeGroupStrings = m_INIStore[c_SalesNodeTypeGroups].Params;
            }

            // Single-value settings: the argument to each getter is the fallback this class
            // supplies for that key. These values are plain properties, read directly with no lazy
            // step and no cache to reset.
            Mail_FromAddress = m_INIStore[c_Mail_FromAddress].GetStringSingleValue("info@service.example");
            Mail_UseReplyTos = m_INIStore[c_Mail_UseReplyTos].GetBoolSingleValue(false);
            // The subject prefix falls back to an empty string, so when the key is unset nothing
            // is prepended to subjects.
            Mail_SubjectPrefix = m_INIStore[c_Mail_SubjectPrefix].GetStringSingleValue(string.Empty);
            CreateOwner_StatusHoldingTimeMinutes = m_INIStore[c_CreateOwner_StatusHoldingTimeMinutes].GetIntSingleValue(60);
            CreateOwner_NodeActiveHoldingTimeMonths = m_INIStore[c_CreateOwner_NodeActiveHoldingTimeMonths].GetIntSingleValue(7);
            CreateOwner_StatisticsTimeZoneMinutes = m_INIStore[c_CreateOwner_StatisticsTimeZoneMinutes].GetIntSingleValue(9*60); // 540
            CreateOwner_ConsoleMessageHoldingTimeDays = m_INIStore[c_CreateOwner_ConsoleMessageHoldingTimeDays].GetIntSingleValue(60);
            CreateOwner_ConsoleMessageUnreadHoldingTimeDays = m_INIStore[c_CreateOwner_ConsoleMessageUnreadHoldingTimeDays].GetIntSingleValue(60);
            // The stored integer is cast to SystemMessageVersionCode without a range check. Any
            // number in the store becomes an enum value, even one with no named member. The
            // fallback is the member named in the call.
            CreateOwner_SystemMessageVersion = (SystemMessageVersionCode)m_INIStore[c_CreateOwner_SystemMessageVersion].GetIntSingleValue((int)SystemMessageVersionCode.AppBridgeForWindows_Version200);
            // Read by GetRejectTime on every call, so changing this value moves every computed
            // reject time once the store is reloaded.
            RemoveOwner_RejectBufferHour = m_INIStore[c_RemoveOwner_RejectBufferHour].GetIntSingleValue(24);

            // An empty WebGateRoutes section becomes one route built from
            // Code_WebGateRouteCD.Default_WebGateRouteCD followed by fixed fields. The route list
            // therefore never comes out empty.
            if (m_INIStore[c_WebGateRoutes].Params.Length == 0)
            {
                m_INIWebGateRouteStrings = new string[1];
                m_INIWebGateRouteStrings[0] = Code_WebGateRouteCD.Default_WebGateRouteCD + ",portal.service.example,443,portal.service.example,443";
            }
            else
            {
                m_INIWebGateRouteStrings = m_INIStore[c_WebGateRoutes].Params;
            }

            // The monitor data expiry is counted in hours. The fallback of 240 hours equals 10
            // days.
            MonitorDataExpireHours = m_INIStore[c_MonitorDataExpireHours].GetIntSingleValue(240);
            // Raw owner codes, kept exactly as stored. They are validated only when
            // SkipExceptedMessageOwnerIDs is first read, so a bad code here does not stop the load
            // itself.
            SkipExceptedMessageOwnerCDs = m_INIStore[c_SkipExceptedMessageOwnerCDs].Params;
            // Separate registration caps for agents and network devices. Nothing in this class
            // checks them against each other.
            MaximumNodeCount_Agent = m_INIStore[c_MaximumNodeCount_Agent].GetIntSingleValue(100);
            MaximumNodeCount_NetworkDevice = m_INIStore[c_MaximumNodeCount_NetworkDevice].GetIntSingleValue(500);

            // The arrays parsed from the strings taken before are dropped, so the lists are
            // parsed again from the new strings on their next access.
            m_INIOwnerAttributes = null;
            // Each reset is paired with a source array assigned above, so no cache can outlive the
            // strings it was parsed from.
            m_INISharedDBGroups = null;
            m_INISalesNodeTypeGroups = null;
            m_INIWebGateRoutes = null;
            m_SkipExceptedMessageOwnerIDs = null;
        }

        #endregion Node

        #region ノード編集制限設定

        private const string c_Node_Allows_MultiInstance = "Node_Allows_MultiInstance";
        private const string c_Node_Allows_StatisticsLimitDays = "Node_Allows_StatisticsLimitDays";
        private const string c_Node_Allows_EndpointWatchNumber = "Node_Allows_EndpointWatchNumber";

        /// <summary>エージェントタイプがスケーリングを許可するタイプ</summary>
        public AllowSalesNodeTypeCode[] Node_Allows_MultiInstance
        {
            get;
            private set;
        }

        /// <summary>許可された統計保有日数</summary>
        public int[] Node_Allows_StatisticsLimitDays
        {
            get;
            private set;
        }

        /// <summary>許可された統計保有日数であるかCheckする</summary>
        public bool Check_Node_Allows_StatisticsLimitDays(int inLimitDays)
        {
            foreach (int lxxLimitDays in this.Node_Allows_StatisticsLimitDays)
            {
                if (lxxLimitDays == inLimitDays)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>許可されたエンドポイント監視上限</summary>
        public int[] Node_Allows_EndpointWatchNumber
        {
            get;
            private set;
        }

        /// <summary>許可されたエンドポイント監視上限であるかCheckする</summary>
        public bool Check_Node_Allows_EndpointWatchNumber(int inEndpointWatchNumber) 
        {
            foreach (int lxxEndpointWatchNumber in this.Node_Allows_EndpointWatchNumber)
            {
                if (lxxEndpointWatchNumber == inEndpointWatchNumber)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion ノード編集制限設定

        #region ノード編集表示設定

        private const string c_Node_Display_Windows = "Node_Display_Windows";
        private const string c_Node_Display_WindowsOnAzureRole = "Node_Display_WindowsOnAzureRole";
        private const string c_Node_Display_WindowsOnAzureVM = "Node_Display_WindowsOnAzureVM";
        private const string c_Node_Display_WindowsOnAmazon = "Node_Display_WindowsOnAmazon";
        private const string c_Node_Display_WindowsOnHitachiCloud = "Node_Display_WindowsOnHitachiCloud";
        private const string c_Node_Display_Linux = "Node_Display_Linux";
        private const string c_Node_Display_LinuxOnAzureVM = "Node_Display_LinuxOnAzureVM";
        private const string c_Node_Display_LinuxOnAmazon = "Node_Display_LinuxOnAmazon";
        private const string c_Node_Display_LinuxOnHitachiCloud = "Node_Display_LinuxOnHitachiCloud";
        private const string c_Node_Display_SingleInstance = "Node_Display_SingleInstance";
        private const string c_Node_Display_MultiInstance = "Node_Display_MultiInstance";
        private const string c_Node_Display_SQLAzure = "Node_Display_SQLAzure";
        private const string c_Node_Display_NetworkDevice = "Node_Display_NetworkDevice";

        /// <summary>Windows環境</summary>
        public string Node_Display_Windows
        {
            get;
            private set;
        }

        /// <summary>Windows環境（Azure）</summary>
        public string Node_Display_WindowsOnAzureRole
        {
            get;
            private set;
        }

        /// <summary>Windows環境（AzureVM）</summary>
        public string Node_Display_WindowsOnAzureVM
        {
            get;
            private set;
        }

        /// <summary>Windows環境（Amazon）</summary>
        public string Node_Display_WindowsOnAmazon
        {
            get;
            private set;
        }

        /// <summary>Windows環境（HitachiCloud）</summary>
        public string Node_Display_WindowsOnHitachiCloud
        {
            get;
            private set;
        }

        /// <summary>Linux環境</summary>
        public string Node_Display_Linux
        {
            get;
            private set;
        }

        /// <summary>Linux環境（AzureVM）</summary>
        public string Node_Display_LinuxOnAzureVM
        {
            get;
            private set;
        }

        /// <summary>Linux環境（Amazon）</summary>
        public string Node_Display_LinuxOnAmazon
        {
            get;
            private set;
        }

        /// <summary>Linux環境（HitachiCloud）</summary>
        public string Node_Display_LinuxOnHitachiCloud
        {
            get;
            private set;
        }

        /// <summary>1インスタンス</summary>
        public string Node_Display_SingleInstance
        {
            get;
            private set;
        }

        /// <summary>複数インスタンス</summary>
        public string Node_Display_MultiInstance
        {
            get;
            private set;
        }

        /// <summary>Microsoft Azure SQLデータベース</summary>
        public string Node_Display_SQLAzure
        {
            get;
            private set;
        }

        /// <summary>ネットワークデバイス</summary>
        public string Node_Display_NetworkDevice
        {
            get;
            private set;
        }
        #endregion ノード編集表示設定

        #region ノード初期値設定

        private const string c_Node_Default_UseHeartBeatWatch = "Node_Default_UseHeartBeatWatch";
        private const string c_Node_Default_HeartBeatWatchTimeout = "Node_Default_HeartBeatWatchTimeout";
        private const string c_Node_HeartBeatWatchMinimumMinutes = "Node_HeartBeatWatchMinimumMinutes";

        /// <summary>Agent監視をするか</summary>
        public bool Node_Default_UseHeartBeatWatch
        {
            get;
            private set;
        }

        /// <summary>Agent監視のタイムアウト（分）</summary>
        public int Node_Default_HeartBeatWatchTimeout
        {
            get;
            private set;
        }

        /// <summary>Agent監視のタイムアウト（分）の下限値</summary>
        public int Node_HeartBeatWatchMinimumMinutes
        {
            get;
            private set;
        }

        private const string c_Node_Default_UseHeartBeatRepeat = "Node_Default_UseHeartBeatRepeat";
        private const string c_Node_Default_HeartBeatRepeatTimeout = "Node_Default_HeartBeatRepeatTimeout";

        /// <summary>応答監視の間隔</summary>
        public bool Node_Default_UseHeartBeatRepeat
        {
            get;
            private set;
        }

        /// <summary>応答監視の間隔（分）</summary>
        public int Node_Default_HeartBeatRepeatTimeout
        {
            get;
            private set;
        }

        private const string c_Node_Default_PutMessage = "Node_Default_PutMessage";

        /// <summary> メッセージ </summary>
        public bool Node_Default_PutMessage
        {
            get;
            private set;
        }

        private const string c_Node_Default_UseMail = "Node_Default_UseMail";

        /// <summary> 電子メール </summary>
        public bool Node_Default_UseMail
        {
            get;
            private set;
        }

        private const string c_Node_Default_UsePhone = "Node_Default_UsePhone";

        /// <summary> 電話 </summary>
        public bool Node_Default_UsePhone
        {
            get;
            private set;
        }

        #endregion ノード初期値設定

        #region ノード付帯情報（便覧）

        private const string c_Node_Additional_Title1 = "Node_Additional_Title1";
        private const string c_Node_Additional_Description10 = "Node_Additional_Description10";
        private const string c_Node_Additional_Description11 = "Node_Additional_Description11";
        private const string c_Node_Additional_Description12A = "Node_Additional_Description12A";
        private const string c_Node_Additional_Description12B = "Node_Additional_Description12B";
        private const string c_Node_Additional_Title2 = "Node_Additional_Title2";
        private const string c_Node_Additional_Description20 = "Node_Additional_Description20";
        private const string c_Node_Additional_Description21 = "Node_Additional_Description21";
        private const string c_Node_Additional_Description22 = "Node_Additional_Description22";
        private const string c_Node_Additional_Description23 = "Node_Additional_Description23";

        public string Node_Additional_Title1
        {
            get;
            private set;
        }

        public string Node_Additional_Description10
        {
            get;
            private set;
        }

        public string Node_Additional_Description11
        {
            get;
            private set;
        }

        public string Node_Additional_Description12A
        {
            get;
            private set;
        }

        public string Node_Additional_Description12B
        {
            get;
            private set;
        }

        public string Node_Additional_Title2
        {
            get;
            private set;
        }

        public string Node_Additional_Description20
        {
            get;
            private set;
        }

        public string Node_Additional_Description21
        {
            get;
            private set;
        }

        public string Node_Additional_Description22
        {
            get;
            private set;
        }

        public string Node_Additional_Description23
        {
            get;
            private set;
        }

        #endregion ノード付帯情報（便覧）

        #region ノードタグ制限情報

        private const string c_Node_Tag_MaximumCount = "Node_Tag_MaximumCount";

        public int Node_Tag_MaximumCount
        {
            get;
            private set;
        }

        #endregion ノードタグ制限情報

        #region ノード編集制限設定

        private const string c_Node_Use_APIWatch = "Node_Use_APIWatch";

        /// <summary>API監視を有効にするか</summary>
        public bool Node_Use_APIWatch
        {
            get;
            private set;
        }

        private void doLoadNode()
        {
            // ノード編集制限設定

            {
                // The allowed multi-instance types come as one comma-separated list of integers
                // read through doGetInts. A non-numeric item throws and aborts doLoad.
                int[] loInts = doGetInts(c_Node_Allows_MultiInstance, "100,110,120,130,190,200,220,230,290");

                Node_Allows_MultiInstance = new AllowSalesNodeTypeCode[loInts.Length];

                for (int lxx = 0; lxx < loInts.Length; lxx++)
                {
                    // Each integer is cast to AllowSalesNodeTypeCode without checking that a
                    // member has that value. AllowMultiInstance later compares its argument
                    // against this array.
                    Node_Allows_MultiInstance[lxx] = (AllowSalesNodeTypeCode)loInts[lxx];
                }
            }

            // Both lists are parsed by doGetInts. With the fallbacks,
            // Check_Node_Allows_StatisticsLimitDays accepts only 10, 40, 100 and 400, and
            // Check_Node_Allows_EndpointWatchNumber only 1, 5 and 10.
            Node_Allows_StatisticsLimitDays = doGetInts(c_Node_Allows_StatisticsLimitDays, "10,40,100,400");
            Node_Allows_EndpointWatchNumber = doGetInts(c_Node_Allows_EndpointWatchNumber, "1,5,10");

            // ノード編集表示設定

            Node_Display_Windows = m_INIStore[c_Node_Display_Windows].GetStringSingleValue("Windows(On-Premises)");
            // Display labels are plain single values with no resource replacement. EditNodeType
            // chooses among them by node type.
            Node_Display_WindowsOnAzureRole = m_INIStore[c_Node_Display_WindowsOnAzureRole].GetStringSingleValue("Windows(Microsoft Azure Cloud Services)");
            Node_Display_WindowsOnAzureVM = m_INIStore[c_Node_Display_WindowsOnAzureVM].GetStringSingleValue("Windows(Microsoft Azure Virtual Machines)");
            Node_Display_WindowsOnAmazon = m_INIStore[c_Node_Display_WindowsOnAmazon].GetStringSingleValue("Windows(Amazon EC2)");
            Node_Display_WindowsOnHitachiCloud = m_INIStore[c_Node_Display_WindowsOnHitachiCloud].GetStringSingleValue("Windows(Hitachi Cloud)");
            Node_Display_Linux = m_INIStore[c_Node_Display_Linux].GetStringSingleValue("Linux(On-Premises)");
            Node_Display_LinuxOnAzureVM = m_INIStore[c_Node_Display_LinuxOnAzureVM].GetStringSingleValue("Linux(Microsoft Azure Virtual Machines)");
            Node_Display_LinuxOnAmazon = m_INIStore[c_Node_Display_LinuxOnAmazon].GetStringSingleValue("Linux(Amazon EC2)");
            Node_Display_LinuxOnHitachiCloud = m_INIStore[c_Node_Display_LinuxOnHitachiCloud].GetStringSingleValue("Linux(Hitachi Cloud)");
            Node_Display_SingleInstance = m_INIStore[c_Node_Display_SingleInstance].GetStringSingleValue("");
            Node_Display_MultiInstance = m_INIStore[c_Node_Display_MultiInstance].GetStringSingleValue("Scaling");
            Node_Display_SQLAzure = m_INIStore[c_Node_Display_SQLAzure].GetStringSingleValue("Databases Host");
            Node_Display_NetworkDevice = m_INIStore[c_Node_Display_NetworkDevice].GetStringSingleValue("Network Device");

            // ノード初期値設定

            Node_Default_UseHeartBeatWatch = m_INIStore[c_Node_Default_UseHeartBeatWatch].GetBoolSingleValue(true);
            // The default watch timeout and its lower bound are read separately; both fall back to
            // 15 minutes.
            Node_Default_HeartBeatWatchTimeout = m_INIStore[c_Node_Default_HeartBeatWatchTimeout].GetIntSingleValue(15);
            Node_HeartBeatWatchMinimumMinutes = m_INIStore[c_Node_HeartBeatWatchMinimumMinutes].GetIntSingleValue(15);
            Node_Default_UseHeartBeatRepeat = m_INIStore[c_Node_Default_UseHeartBeatRepeat].GetBoolSingleValue(true);
            Node_Default_HeartBeatRepeatTimeout = m_INIStore[c_Node_Default_HeartBeatRepeatTimeout].GetIntSingleValue(60);
            Node_Default_PutMessage = m_INIStore[c_Node_Default_PutMessage].GetBoolSingleValue(true);
            Node_Default_UseMail = m_INIStore[c_Node_Default_UseMail].GetBoolSingleValue(true);
            // The notification defaults for message, mail and phone all fall back to true.
            Node_Default_UsePhone = m_INIStore[c_Node_Default_UsePhone].GetBoolSingleValue(true);

            // ノード便覧情報

            Node_Additional_Title1 = m_INIStore[c_Node_Additional_Title1].GetStringSingleValue("ノード基本情報");
            // Title1 just above and Description10 use their fallbacks as written, with no resource
            // replacement applied.
            Node_Additional_Description10 = m_INIStore[c_Node_Additional_Description10].GetStringSingleValue("ノード基本情報は、利用者サーバの基本情報を登録するものです");
            // From here on, only the fallback text passes through
            // INIResource.ReplaceResourceString. A value found in the store is returned as read.
            // By contrast, doGetStringSingleValue runs the replacement on whichever text results.
            Node_Additional_Description11 = m_INIStore[c_Node_Additional_Description11].GetStringSingleValue(INIResource.ReplaceResourceString("〇 本情報の登録により、App Bridge Monitor Agent、App Bridge Kicker Agentが利用可能となります"));
            Node_Additional_Description12A = m_INIStore[c_Node_Additional_Description12A].GetStringSingleValue(INIResource.ReplaceResourceString("〇 App Bridge Monitor Agentをインストールしない限り、本情報を登録しても、Agent監視の課金は発生しません"));
            Node_Additional_Description12B = m_INIStore[c_Node_Additional_Description12B].GetStringSingleValue(INIResource.ReplaceResourceString("〇 App Bridge Kicker Agentをインストールしない限り、本情報を登録しても、オーナノード課金は発生しません"));
            // Title2 again uses a literal fallback without replacement, while Descriptions 20 to
            // 23 below replace only their fallbacks.
            Node_Additional_Title2 = m_INIStore[c_Node_Additional_Title2].GetStringSingleValue("ノード契約情報");
            Node_Additional_Description20 = m_INIStore[c_Node_Additional_Description20].GetStringSingleValue(INIResource.ReplaceResourceString("ノード契約情報は、App Bridge Monitorの利用者サーバ監視設定であり、課金に影響するものです"));
            Node_Additional_Description21 = m_INIStore[c_Node_Additional_Description21].GetStringSingleValue(INIResource.ReplaceResourceString("〇 統計保有日数は、Agent監視、応答監視の統計情報保有する日数であり、各監視の単価に影響します"));
            Node_Additional_Description22 = m_INIStore[c_Node_Additional_Description22].GetStringSingleValue(INIResource.ReplaceResourceString("〇 応答監視は、申請ベースの課金であり、エンドポイント上限数を登録した時点から課金が発生します"));
            Node_Additional_Description23 = m_INIStore[c_Node_Additional_Description23].GetStringSingleValue(INIResource.ReplaceResourceString("〇 API監視は、申請ベースの課金であり、API監視を有効とした時点から課金が発生します"));

            // ノードタグ情報

            Node_Tag_MaximumCount = m_INIStore[c_Node_Tag_MaximumCount].GetIntSingleValue(32);

            // ノードAPI情報

            Node_Use_APIWatch = m_INIStore[c_Node_Use_APIWatch].GetBoolSingleValue(true);
        }

        /// <summary>
        /// int配列取得
        /// </summary>
        /// <param name="inKeyword">キーワード</param>
        /// <param name="inDefault">デフォルト</param>
        /// <returns>int配列</returns>
        private int[] doGetInts(string inKeyword, string inDefault)
        {
            // Reads the key as one string, falling back to inDefault, and splits it with the CSV
            // parser. Every item must parse as an int, because int.Parse throws FormatException
            // otherwise and stops the whole load. For "1,5,10" the result is {1, 5, 10}.
            CSV loCSV = new CSV(m_INIStore[inKeyword].GetStringSingleValue(inDefault), CSV.StringStyle.NeedQuotation|CSV.StringStyle.Double);

            // If the CSV holds no items the result is empty, and the Check_ methods that loop over
            // it then return false for every input.
            int[] loInts = new int[loCSV.Items.Length];

            for (int lxx = 0; lxx < loCSV.Items.Length; lxx++)
            {
                // int.Parse uses the current culture's integer rules, and any text it rejects
                // throws here.
                loInts[lxx] = int.Parse(loCSV[lxx]);
            }

            return loInts;
        }

        /// <summary>
        /// ノードタイプ取得
        /// </summary>
        public string EditNodeType(AllowSalesNodeTypeCode inAllowSalesNodeType)
        {
            // Maps a node type to its configured label through a chain of equality tests, one per
            // labelled type. The first matching test returns, so the order only matters if two
            // tests ever compared the same value.
            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.Windows)
                return Node_Display_Windows;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.WindowsOnAzureRole)
                return Node_Display_WindowsOnAzureRole;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.WindowsOnAzureVM)
                return Node_Display_WindowsOnAzureVM;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.WindowsOnAmazon)
                return Node_Display_WindowsOnAmazon;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.WindowsOnHitachiCloud)
                return Node_Display_WindowsOnHitachiCloud;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.Linux)
                return Node_Display_Linux;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.LinuxOnAzureVM)
                return Node_Display_LinuxOnAzureVM;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.LinuxOnAmazon)
                return Node_Display_LinuxOnAmazon;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.LinuxOnHitachiCloud)
                return Node_Display_LinuxOnHitachiCloud;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.SQLAzure)
                return Node_Display_SQLAzure;

            // NetworkDevice, and any value not tested above, including integers cast to the enum
            // with no named member, falls through to the network-device label.
            return Node_Display_NetworkDevice;
        }

        /// <summary>
        /// マルチインスタンス可能か
        /// </summary>
        public bool AllowMultiInstance(AllowSalesNodeTypeCode inAllowSalesNodeType, bool inMultiInstance)
        {
            // A multi-instance request is allowed only for types listed in
            // Node_Allows_MultiInstance. For example, if the configured list holds only Windows,
            // then (Windows, true) gives true and (Linux, true) gives false.
            if (inMultiInstance == true)
            {
                foreach (AllowSalesNodeTypeCode loAllowSalesNodeType in this.Node_Allows_MultiInstance)
                {
                    if (inAllowSalesNodeType == loAllowSalesNodeType)
                    {
                        return true;
                    }
                }

                // An empty configured list makes every multi-instance request fail.
                return false;
            }
            else
            {
                // A single-instance request is allowed for every type except WindowsOnAzureRole,
                // regardless of the configured list.
                if (inAllowSalesNodeType == AllowSalesNodeTypeCode.WindowsOnAzureRole)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Agentか
        /// </summary>
        public bool IsAgent(AllowSalesNodeTypeCode inAllowSalesNodeType)
        {
            // Exactly the nine Windows and Linux hosting types tested below count as agents.
            // SQLAzure, NetworkDevice and any other value return false.
            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.Windows)
                return true;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.WindowsOnAzureRole)
                return true;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.WindowsOnAzureVM)
                return true;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.WindowsOnAmazon)
                return true;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.WindowsOnHitachiCloud)
                return true;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.Linux)
                return true;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.LinuxOnAzureVM)
                return true;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.LinuxOnAmazon)
                return true;

            if (inAllowSalesNodeType == AllowSalesNodeTypeCode.LinuxOnHitachiCloud)
                return true;

            return false;
        }

        /// <summary>
        /// API監視が可能か
        /// </summary>
        public bool AllowAPIWatch(AllowSalesNodeTypeCode inAllowSalesNodeType, bool inMultiInstance)
        {
            // Only WindowsOnAmazon and LinuxOnAmazon qualify, and only as single instances. So
            // (WindowsOnAmazon, true) gives false, (LinuxOnAmazon, false) gives true, and every
            // other type gives false. The answer depends on the two arguments alone, not on
            // Node_Use_APIWatch.
            switch (inAllowSalesNodeType)
            {
                case AllowSalesNodeTypeCode.WindowsOnAmazon:
                case AllowSalesNodeTypeCode.LinuxOnAmazon:
                {
                    if (inMultiInstance == true)
                        return false;

                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Three-way answer returned by AllowResponseWatch. Each member has a fixed integer value,
        /// so a cast integer maps to the same member.
        /// </summary>
        public enum ResponseWatchTypeCode : int
        {
            Must = 100,
            Allow = 200,
            NotAllow = 201,
        }

        /// <summary>
        /// 応答監視が可能か
        /// </summary>
        public ResponseWatchTypeCode AllowResponseWatch(AllowSalesNodeTypeCode inAllowSalesNodeType, bool inMultiInstance)
        {
            // The nine agent types tested by IsAgent return Allow, and NetworkDevice returns Must.
            // SQLAzure and any other value fall through to NotAllow. inMultiInstance is not
            // consulted in any branch.
            switch (inAllowSalesNodeType)
            {
                case AllowSalesNodeTypeCode.Windows:
                case AllowSalesNodeTypeCode.WindowsOnAzureRole:
                case AllowSalesNodeTypeCode.WindowsOnAzureVM:
                case AllowSalesNodeTypeCode.WindowsOnAmazon:
                case AllowSalesNodeTypeCode.WindowsOnHitachiCloud:
                case AllowSalesNodeTypeCode.Linux:
                case AllowSalesNodeTypeCode.LinuxOnAzureVM:
                case AllowSalesNodeTypeCode.LinuxOnAmazon:
                case AllowSalesNodeTypeCode.LinuxOnHitachiCloud:
                {
                    return ResponseWatchTypeCode.Allow;
                }
                case AllowSalesNodeTypeCode.NetworkDevice:
                {
                    return ResponseWatchTypeCode.Must;
                }
            }

            return ResponseWatchTypeCode.NotAllow;
        }

        #endregion ノード編集制限設定

        #region ユーザ制限設定

        private const string c_User_Default_AllowAPI = "User_Default_AllowAPI";
        private const string c_User_Default_ReceiveCenterNotification = "User_Default_ReceiveCenterNotification";
        private const string c_User_Default_Remarks = "User_Default_Remarks";

        public bool User_Default_AllowAPI
        {
            get;
            private set;
        }

        public bool User_Default_ReceiveCenterNotification
        {
            get;
            private set;
        }

        public string User_Default_Remarks
        {
            get;
            private set;
        }

        private void doLoadUser()
        {
            // User_Default_AllowAPI falls back to false and ReceiveCenterNotification to true, so
            // an unconfigured store gives new users notifications but not API access.
            User_Default_AllowAPI = m_INIStore[c_User_Default_AllowAPI].GetBoolSingleValue(false);
            User_Default_ReceiveCenterNotification = m_INIStore[c_User_Default_ReceiveCenterNotification].GetBoolSingleValue(true);
            // Remarks fall back to an empty string and are read without resource replacement.
            User_Default_Remarks = m_INIStore[c_User_Default_Remarks].GetStringSingleValue(string.Empty);
        }
        #endregion ユーザ制限設定

        #region API

        private const string c_WebGate_CacheRefreshIntervalSeconds = "WebGate_CacheRefreshIntervalSeconds";
        private const string c_WebGate2_ContentMaximumSizeMB = "WebGate2_ContentMaximumSizeMB";
        private const string c_API_ExtensionTypeMaximumBytes = "API_ExtensionTypeMaximumBytes";
        private const string c_API_ExtensionTransactionIDMaximumBytes = "API_ExtensionTransactionIDMaximumBytes";
        private const string c_API_ExtensionKeyMaximumBytes = "API_ExtensionKeyMaximumBytes";
        private const string c_API_ExtensionValueMaximumBytes = "API_ExtensionValueMaximumBytes";
        private const string c_API_ExtensionDataMaximumBytes = "API_ExtensionDataMaximumBytes";
        private const string c_API_DBSpaceCommandTimeoutSeconds = "API_DBSpaceCommandTimeoutSeconds";
        private const string c_API_MessageDefaultCreateTimeMinutes = "API_MessageDefaultCreateTimeMinutes";
        private const string c_API_ResourceBorderDays = "API_ResourceBorderDays";

        /// <summary>
        /// メッセージククエリCacheの更新周期
        /// </summary>
        public int WebGate_CacheRefreshIntervalSeconds
        {
            get;
            private set;
        }

        /// <summary>
        /// コンテンツサイズの最大値（MB）
        /// </summary>
        public int WebGate2_ContentMaximumSizeMB
        {
            get;
            private set;
        }

        /// <summary>
        /// コンテンツサイズの最大値（Bytes）
        /// </summary>
        public long WebGate2_ContentMaximumSizeBytes
        {
            get;
            private set;
        }

        /// <summary>
        /// 拡張情報タイプの最大値（Bytes）
        /// </summary>
        public int API_ExtensionTypeMaximumBytes
        {
            get;
            private set;
        }

        /// <summary>
        /// 拡張情報トランザクションIDの最大値（Bytes）
        /// </summary>
        public int API_ExtensionTransactionIDMaximumBytes
        {
            get;
            private set;
        }

        /// <summary>
        /// 拡張情報キーの最大値（Bytes）
        /// </summary>
        public int API_ExtensionKeyMaximumBytes
        {
            get;
            private set;
        }

        /// <summary>
        /// 拡張情報バリューの最大値（Bytes）
        /// </summary>
        public int API_ExtensionValueMaximumBytes
        {
            get;
            private set;
        }
        /// <summary>
        /// 拡張データの最大値（Bytes）
        /// </summary>
        public int API_ExtensionDataMaximumBytes
        {
            get;
            private set;
        }

        /// <summary>
        /// InboxData容量確認タイムアウト
        /// </summary>
        public int API_DBSpaceCommandTimeoutSeconds
        {
            get;
            private set;
        }

        /// <summary>
        /// APIメッセージ作成日時（分）
        /// </summary>
        public int API_MessageDefaultCreateTimeMinutes
        {
            get;
            private set;
        }

        /// <summary>
        /// 資源決定日数
        /// </summary>
        public int API_ResourceBorderDays
        {
            get;
            private set;
        }

        private const string c_UCSRestAPI_Enable_FullController = "UCSRestAPI_Enable_FullController";
        private const string c_UCSRestAPI_Enable_Other = "UCSRestAPI_Enable_Other";
        private const string c_UCSRestAPI_URI = "UCSRestAPI_URI";

        /// <summary>
        /// UCSRestAPI有効化（FullController）
        /// </summary>
        public bool UCSRestAPI_Enable_FullController
        {
            get;
            private set;
        }
        
        /// <summary>
        /// UCSRestAPI有効化（FullController以外）
        /// </summary>
        public bool UCSRestAPI_Enable_Other
        {
            get;
            private set;
        }
        
        /// <summary>
        /// UCSRestAPI URI
        /// </summary>
        public string UCSRestAPI_URI
        {
            get;
            private set;
        }

        private const string c_UCSRestHookAPI_Enable_FullController = "UCSRestHookAPI_Enable_FullController";
        private const string c_UCSRestHookAPI_Enable_Other = "UCSRestHookAPI_Enable_Other";
        private const string c_UCSRestHookAPI_URI = "UCSRestHookAPI_URI";

        /// <summary>
        /// UCSRestHookAPI有効化（FullController）
        /// </summary>
        public bool UCSRestHookAPI_Enable_FullController
        {
            get;
            private set;
        }

        /// <summary>
        /// UCSRestHookAPI有効化（FullController以外）
        /// </summary>
        public bool UCSRestHookAPI_Enable_Other
        {
            get;
            private set;
        }

        /// <summary>
        /// UCSRestHookAPI URI
        /// </summary>
        public string UCSRestHookAPI_URI
        {
            get;
            private set;
        }

        private const string c_UCSRestExAPI_Enable_FullController = "UCSRestExAPI_Enable_FullController";
        private const string c_UCSRestExAPI_Enable_Other = "UCSRestExAPI_Enable_Other";
        private const string c_UCSRestExAPI_URI = "UCSRestExAPI_URI";

        /// <summary>
        /// UCSRestExAPI有効化（FullController）
        /// </summary>
        public bool UCSRestExAPI_Enable_FullController
        {
            get;
            private set;
        }

        /// <summary>
        /// UCSRestExAPI有効化（FullController以外）
        /// </summary>
        public bool UCSRestExAPI_Enable_Other
        {
            get;
            private set;
        }

        /// <summary>
        /// UCSRestExAPI URI
        /// </summary>
        public string UCSRestExAPI_URI
        {
            get;
            private set;
        }

        private const string c_UCSRestRegAPI_Enable_FullController = "UCSRestRegAPI_Enable_FullController";
        private const string c_UCSRestRegAPI_Enable_Other = "UCSRestRegAPI_Enable_Other";
        private const string c_UCSRestRegAPI_URI = "UCSRestRegAPI_URI";

        /// <summary>
        /// UCSRestRegAPI有効化（FullController）
        /// </summary>
        public bool UCSRestRegAPI_Enable_FullController
        {
            get;
            private set;
        }

        /// <summary>
        /// UCSRestRegAPI有効化（FullController以外）
        /// </summary>
        public bool UCSRestRegAPI_Enable_Other
        {
            get;
            private set;
        }

        /// <summary>
        /// UCSRestRegAPI URI
        /// </summary>
        public string UCSRestRegAPI_URI
        {
            get;
            private set;
        }

        private const string c_UCSRestLoginAPI_Enable_FullController = "UCSRestLoginAPI_Enable_FullController";
        private const string c_UCSRestLoginAPI_Enable_Other = "UCSRestLoginAPI_Enable_Other";
        private const string c_UCSRestLoginAPI_URI = "UCSRestLoginAPI_URI";

        /// <summary>
        /// UCSRestLoginAPI有効化（FullController）
        /// </summary>
        public bool UCSRestLoginAPI_Enable_FullController
        {
            get;
            private set;
        }

        /// <summary>
        /// UCSRestLoginAPI有効化（FullController以外）
        /// </summary>
        public bool UCSRestLoginAPI_Enable_Other
        {
            get;
            private set;
        }

        /// <summary>
        /// UCSRestLoginAPI URI
        /// </summary>
        public string UCSRestLoginAPI_URI
        {
            get;
            private set;
        }
        
        private const string c_DTSRestAPI_Enable_FullController = "DTSRestAPI_Enable_FullController";
        private const string c_DTSRestAPI_Enable_Other = "DTSRestAPI_Enable_Other";
        private const string c_DTSRestAPI_URI = "DTSRestAPI_URI";

        /// <summary>
        /// DTSRestAPI有効化（FullController）
        /// </summary>
        public bool DTSRestAPI_Enable_FullController
        {
            get;
            private set;
        }
        
        /// <summary>
        /// DTSRestAPI有効化（FullController以外）
        /// </summary>
        public bool DTSRestAPI_Enable_Other
        {
            get;
            private set;
        }
        
        /// <summary>
        /// DTSRestAPI URI
        /// </summary>
        public string DTSRestAPI_URI
        {
            get;
            private set;
        }
        
        private const string c_LB4RestAPI_Enable_FullController = "LB4RestAPI_Enable_FullController";
        private const string c_LB4RestAPI_Enable_Other = "LB4RestAPI_Enable_Other";
        private const string c_LB4RestAPI_URI = "LB4RestAPI_URI";

        /// <summary>
        /// LB4RestAPI有効化（FullController）
        /// </summary>
        public bool LB4RestAPI_Enable_FullController
        {
            get;
            private set;
        }
        
        /// <summary>
        /// LB4RestAPI有効化（FullController以外）
        /// </summary>
        public bool LB4RestAPI_Enable_Other
        {
            get;
            private set;
        }
        
        /// <summary>
        /// LB4RestAPI URI
        /// </summary>
        public string LB4RestAPI_URI
        {
            get;
            private set;
        }
        
        private const string c_WebGate2_URI = "WebGate2_URI";

        /// <summary>
        /// WebGate2 URI
        /// </summary>
        public string WebGate2_URI
        {
            get;
            private set;
        }
        private void doLoadAPI()
        {
            // The WebGate cache interval is in seconds; the fallback of 300 seconds is five
            // minutes.
            WebGate_CacheRefreshIntervalSeconds = m_INIStore[c_WebGate_CacheRefreshIntervalSeconds].GetIntSingleValue(300);
            WebGate2_ContentMaximumSizeMB = m_INIStore[c_WebGate2_ContentMaximumSizeMB].GetIntSingleValue(20);
            // The MB value is first copied into the long property, so the multiplication on the
            // next line runs in 64-bit arithmetic. With the fallback 20 the result is 20 × 1024 ×
            // 1024 = 20,971,520 bytes. Multiplying the int directly would overflow from 2048 MB
            // upward.
            WebGate2_ContentMaximumSizeBytes = WebGate2_ContentMaximumSizeMB;
            WebGate2_ContentMaximumSizeBytes = WebGate2_ContentMaximumSizeBytes * 1024L * 1024L;
            // The extension byte limits are independent values: 50 for type, transaction ID and
            // key, 100 for value and 32768 for the data block by default.
            API_ExtensionTypeMaximumBytes = m_INIStore[c_API_ExtensionTypeMaximumBytes].GetIntSingleValue(50);
            API_ExtensionTransactionIDMaximumBytes = m_INIStore[c_API_ExtensionTransactionIDMaximumBytes].GetIntSingleValue(50);
            API_ExtensionKeyMaximumBytes = m_INIStore[c_API_ExtensionKeyMaximumBytes].GetIntSingleValue(50);
            API_ExtensionValueMaximumBytes = m_INIStore[c_API_ExtensionValueMaximumBytes].GetIntSingleValue(100);
            API_ExtensionDataMaximumBytes = m_INIStore[c_API_ExtensionDataMaximumBytes].GetIntSingleValue(32768);
            // The DB space command timeout is 60 seconds and the default create time 120 minutes
            // when unset.
            API_DBSpaceCommandTimeoutSeconds = m_INIStore[c_API_DBSpaceCommandTimeoutSeconds].GetIntSingleValue(60);
            API_MessageDefaultCreateTimeMinutes = m_INIStore[c_API_MessageDefaultCreateTimeMinutes].GetIntSingleValue(120);
            API_ResourceBorderDays = m_INIStore[c_API_ResourceBorderDays].GetIntSingleValue(100);
            // Each REST API family gets two enable flags, one for FullController and one for the
            // rest, both falling back to true, plus a URI that falls back to an empty string.
            UCSRestAPI_Enable_FullController = m_INIStore[c_UCSRestAPI_Enable_FullController].GetBoolSingleValue(true);
            UCSRestAPI_Enable_Other = m_INIStore[c_UCSRestAPI_Enable_Other].GetBoolSingleValue(true);
            UCSRestAPI_URI = m_INIStore[c_UCSRestAPI_URI].GetStringSingleValue(string.Empty);
            UCSRestHookAPI_Enable_FullController = m_INIStore[c_UCSRestHookAPI_Enable_FullController].GetBoolSingleValue(true);
            UCSRestHookAPI_Enable_Other = m_INIStore[c_UCSRestHookAPI_Enable_Other].GetBoolSingleValue(true);
            UCSRestHookAPI_URI = m_INIStore[c_UCSRestHookAPI_URI].GetStringSingleValue(string.Empty);
            UCSRestExAPI_Enable_FullController = m_INIStore[c_UCSRestExAPI_Enable_FullController].GetBoolSingleValue(true);
            UCSRestExAPI_Enable_Other = m_INIStore[c_UCSRestExAPI_Enable_Other].GetBoolSingleValue(true);
            UCSRestExAPI_URI = m_INIStore[c_UCSRestExAPI_URI].GetStringSingleValue(string.Empty);
            UCSRestRegAPI_Enable_FullController = m_INIStore[c_UCSRestRegAPI_Enable_FullController].GetBoolSingleValue(true);
            UCSRestRegAPI_Enable_Other = m_INIStore[c_UCSRestRegAPI_Enable_Other].GetBoolSingleValue(true);
            UCSRestRegAPI_URI = m_INIStore[c_UCSRestRegAPI_URI].GetStringSingleValue(string.Empty);
            UCSRestLoginAPI_Enable_FullController = m_INIStore[c_UCSRestLoginAPI_Enable_FullController].GetBoolSingleValue(true);
            UCSRestLoginAPI_Enable_Other = m_INIStore[c_UCSRestLoginAPI_Enable_Other].GetBoolSingleValue(true);
            UCSRestLoginAPI_URI = m_INIStore[c_UCSRestLoginAPI_URI].GetStringSingleValue(string.Empty);
            DTSRestAPI_Enable_FullController = m_INIStore[c_DTSRestAPI_Enable_FullController].GetBoolSingleValue(true);
            DTSRestAPI_Enable_Other = m_INIStore[c_DTSRestAPI_Enable_Other].GetBoolSingleValue(true);
            DTSRestAPI_URI = m_INIStore[c_DTSRestAPI_URI].GetStringSingleValue(string.Empty);
            LB4RestAPI_Enable_FullController = m_INIStore[c_LB4RestAPI_Enable_FullController].GetBoolSingleValue(true);
            LB4RestAPI_Enable_Other = m_INIStore[c_LB4RestAPI_Enable_Other].GetBoolSingleValue(true);
            LB4RestAPI_URI = m_INIStore[c_LB4RestAPI_URI].GetStringSingleValue(string.Empty);
            // The WebGate2 URI follows the same rule as the REST URIs: an empty string when the
            // key is unset.
            WebGate2_URI = m_INIStore[c_WebGate2_URI].GetStringSingleValue(string.Empty);
        }

        #endregion API

        #region OwnerMailSetting

        private const string c_Use_Owner_Entry_Mail = "Use_Owner_Entry_Mail";
        private const string c_Owner_Entry_Mail_To = "Owner_Entry_Mail_To";
        private const string c_Owner_Entry_Mail_CC = "Owner_Entry_Mail_CC";
        private const string c_Owner_Entry_Mail_BCC = "Owner_Entry_Mail_BCC";
        private const string c_Owner_Entry_Mail_Subject = "Owner_Entry_Mail_Subject";
        private const string c_Owner_Entry_Mail_Body = "Owner_Entry_Mail_Body";
        private const string c_Owner_Entry_Mail_Subject_Trial = "Owner_Entry_Mail_Subject_Trial";
        private const string c_Owner_Entry_Mail_Body_Trial = "Owner_Entry_Mail_Body_Trial";
        private const string c_TrialOwner_Comment  = "TrialOwner_Comment";
        
        /// <summary>ユーザから申請された時に、システム管理者へメールを送るか</summary>
        public bool Use_Owner_Entry_Mail
        {
            get;
            private set;
        }

        /// <summary>To</summary>
        public string Owner_Entry_Mail_To
        {
            get;
            private set;
        }

        /// <summary>CC</summary>
        public string Owner_Entry_Mail_CC
        {
            get;
            private set;
        }

        /// <summary>BCC</summary>
        public string Owner_Entry_Mail_BCC
        {
            get;
            private set;
        }

        /// <summary>Subject</summary>
        public string Owner_Entry_Mail_Subject
        {
            get;
            private set;
        }

        /// <summary>Body</summary>
        public string Owner_Entry_Mail_Body
        {
            get;
            private set;
        }

        /// <summary>Subject（Trial）</summary>
        public string Owner_Entry_Mail_Subject_Trial
        {
            get;
            private set;
        }

        /// <summary>Body（Trial）</summary>
        public string Owner_Entry_Mail_Body_Trial
        {
            get;
            private set;
        }
        
        /// <summary>Trial Comment</summary>
        public string TrialOwner_Comment
        {
            get;
            private set;
        }
        
        private const string c_Use_Owner_Remove_Mail = "Use_Owner_Remove_Mail";
        private const string c_Owner_Remove_Mail_To = "Owner_Remove_Mail_To";
        private const string c_Owner_Remove_Mail_CC = "Owner_Remove_Mail_CC";
        private const string c_Owner_Remove_Mail_BCC = "Owner_Remove_Mail_BCC";
        private const string c_Owner_Remove_Mail_Subject = "Owner_Remove_Mail_Subject";
        private const string c_Owner_Remove_Mail_Body = "Owner_Remove_Mail_Body";

        /// <summary>ユーザから解約された時に、システム管理者へメールを送るか</summary>
        public bool Use_Owner_Remove_Mail
        {
            get;
            private set;
        }

        /// <summary>To</summary>
        public string Owner_Remove_Mail_To
        {
            get;
            private set;
        }

        /// <summary>CC</summary>
        public string Owner_Remove_Mail_CC
        {
            get;
            private set;
        }

        /// <summary>BCC</summary>
        public string Owner_Remove_Mail_BCC
        {
            get;
            private set;
        }

        /// <summary>Subject</summary>
        public string Owner_Remove_Mail_Subject
        {
            get;
            private set;
        }

        /// <summary>Body</summary>
        public string Owner_Remove_Mail_Body
        {
            get;
            private set;
        }

        private void doLoadOwnerMail()
        {
            // Addresses are read raw. Subjects, bodies and the trial comment go through
            // doGetStringSingleValue or doGetStringMultiLineValue, which run the stored or
            // fallback text through INIResource.ReplaceResourceString.
            Use_Owner_Entry_Mail  = m_INIStore[c_Use_Owner_Entry_Mail].GetBoolSingleValue(true);
            Owner_Entry_Mail_To = m_INIStore[c_Owner_Entry_Mail_To].GetStringSingleValue(string.Empty);
            Owner_Entry_Mail_CC = m_INIStore[c_Owner_Entry_Mail_CC].GetStringSingleValue(string.Empty);
            Owner_Entry_Mail_BCC = m_INIStore[c_Owner_Entry_Mail_BCC].GetStringSingleValue(string.Empty);
            Owner_Entry_Mail_Subject = doGetStringSingleValue(c_Owner_Entry_Mail_Subject, "App Bridge利用手続き完了通知");
            // Bodies are read as multi-line values, and their fallbacks come from TextResource
            // rather than inline strings.
            Owner_Entry_Mail_Body = doGetStringMultiLineValue(c_Owner_Entry_Mail_Body, TextResource.Default_OwnerEntryMail_Body);
            Owner_Entry_Mail_Subject_Trial = doGetStringSingleValue(c_Owner_Entry_Mail_Subject_Trial, "App Bridgeトライアル手続き完了通知");
            Owner_Entry_Mail_Body_Trial = doGetStringMultiLineValue(c_Owner_Entry_Mail_Body_Trial, TextResource.Default_OwnerEntryMail_Body_Trial);
            // The trial comment keeps %StartDate% and %TrialDays% as placeholders. This class
            // stores the template unexpanded.
            TrialOwner_Comment = doGetStringSingleValue(c_TrialOwner_Comment, "トライアル期間は %StartDate% から %TrialDays% 日間です。");

            // The removal notice has the same shape as the entry notice, without the trial
            // variants, and is also on by default.
            Use_Owner_Remove_Mail = m_INIStore[c_Use_Owner_Remove_Mail].GetBoolSingleValue(true);
            Owner_Remove_Mail_To = m_INIStore[c_Owner_Remove_Mail_To].GetStringSingleValue(string.Empty);
            Owner_Remove_Mail_CC = m_INIStore[c_Owner_Remove_Mail_CC].GetStringSingleValue(string.Empty);
            Owner_Remove_Mail_BCC = m_INIStore[c_Owner_Remove_Mail_BCC].GetStringSingleValue(string.Empty);
            Owner_Remove_Mail_Subject = doGetStringSingleValue(c_Owner_Remove_Mail_Subject, "App Bridge解約手続き完了通知");
            Owner_Remove_Mail_Body = doGetStringMultiLineValue(c_Owner_Remove_Mail_Body, TextResource.Default_OwnerRemoveMail_Body);
        }

        #endregion OwnerMailSetting

        #region NodeMailSetting

        private const string c_Use_Node_Entry_Mail = "Use_Node_Entry_Mail";
        private const string c_Node_Entry_Mail_To = "Node_Entry_Mail_To";
        private const string c_Node_Entry_Mail_Subject = "Node_Entry_Mail_Subject";
        private const string c_Node_Entry_Mail_Body = "Node_Entry_Mail_Body";

        /// <summary>ユーザから申請された時に、システム管理者へメールを送るか</summary>
        public bool Use_Node_Entry_Mail
        {
            get;
            private set;

        }
        /// <summary>To</summary>
        public string Node_Entry_Mail_To
        {
            get;
            private set;
        }

        /// <summary>Subject</summary>
        public string Node_Entry_Mail_Subject
        {
            get;
            private set;
        }

        /// <summary>Body</summary>
        public string Node_Entry_Mail_Body
        {
            get;
            private set;
        }

        private void doLoadNodeMail()
        {
            // The node entry notice has a To address only, with no CC or BCC, unlike the owner
            // notices.
            Use_Node_Entry_Mail = m_INIStore[c_Use_Node_Entry_Mail].GetBoolSingleValue(true);
            Node_Entry_Mail_To = m_INIStore[c_Node_Entry_Mail_To].GetStringSingleValue(string.Empty);
            Node_Entry_Mail_Subject = doGetStringSingleValue(c_Node_Entry_Mail_Subject, "App Bridge利用手続き完了通知（ノード登録完了）");
            Node_Entry_Mail_Body = doGetStringMultiLineValue(c_Node_Entry_Mail_Body, TextResource.Default_NodeMail_Body);
        }

        #endregion NodeMailSetting

        #region CenterUserMailSetting

        private const string c_Use_CenterUser_Entry_Mail = "Use_CenterUser_Entry_Mail";
        private const string c_CenterUser_Entry_Mail_To = "CenterUser_Entry_Mail_To";
        private const string c_CenterUser_Entry_Mail_Subject = "CenterUser_Entry_Mail_Subject";
        private const string c_CenterUser_Entry_Mail_Body = "CenterUser_Entry_Mail_Body";

        /// <summary>センタユーザ登録があった時に、システム管理者へメールを送るか</summary>
        public bool Use_CenterUser_Entry_Mail
        {
            get;
            private set;
        }

        /// <summary>To</summary>
        public string CenterUser_Entry_Mail_To
        {
            get;
            private set;
        }

        /// <summary>Subject</summary>
        public string CenterUser_Entry_Mail_Subject
        {
            get;
            private set;
        }

        /// <summary>Body</summary>
        public string CenterUser_Entry_Mail_Body
        {
            get;
            private set;
        }

        private const string c_Use_CenterUser_PasswordReset_Mail = "Use_CenterUser_PasswordReset_Mail";
        private const string c_CenterUser_PasswordReset_Mail_To = "CenterUser_PasswordReset_Mail_To";
        private const string c_CenterUser_PasswordReset_Mail_Subject = "CenterUser_PasswordReset_Mail_Subject";
        private const string c_CenterUser_PasswordReset_Mail_Body = "CenterUser_PasswordReset_Mail_Body";

        /// <summary>センタユーザのパスワードリセットがあった時に、システム管理者へメールを送るか</summary>
        public bool Use_CenterUser_PasswordReset_Mail
        {
            get;
            private set;
        }

        /// <summary>To</summary>
        public string CenterUser_PasswordReset_Mail_To
        {
            get;
            private set;
        }

        /// <summary>Subject</summary>
        public string CenterUser_PasswordReset_Mail_Subject
        {
            get;
            private set;
        }

        /// <summary>Body</summary>
        public string CenterUser_PasswordReset_Mail_Body
        {
            get;
            private set;
        }

        private void doLoadCenterUserMail()
        {
            // Both center-user notices fall back to off, whereas the user notices in
            // doLoadUserMail fall back to on.
            Use_CenterUser_Entry_Mail = m_INIStore[c_Use_CenterUser_Entry_Mail].GetBoolSingleValue(false);
            CenterUser_Entry_Mail_To = m_INIStore[c_CenterUser_Entry_Mail_To].GetStringSingleValue(string.Empty);
            CenterUser_Entry_Mail_Subject = doGetStringSingleValue(c_CenterUser_Entry_Mail_Subject, "App Bridge センタユーザ登録通知");
            CenterUser_Entry_Mail_Body = doGetStringMultiLineValue(c_CenterUser_Entry_Mail_Body, TextResource.Default_CenterUserEntryMail_Body);

            // The password-reset notice mirrors the entry notice: raw To address, replaced
            // subject, multi-line body from TextResource.
            Use_CenterUser_PasswordReset_Mail = m_INIStore[c_Use_CenterUser_PasswordReset_Mail].GetBoolSingleValue(false);
            CenterUser_PasswordReset_Mail_To = m_INIStore[c_CenterUser_PasswordReset_Mail_To].GetStringSingleValue(string.Empty);
            CenterUser_PasswordReset_Mail_Subject = doGetStringSingleValue(c_CenterUser_PasswordReset_Mail_Subject, "App Bridge パスワードリセット通知");
            CenterUser_PasswordReset_Mail_Body = doGetStringMultiLineValue(c_CenterUser_PasswordReset_Mail_Body, TextResource.Default_CenterUserPasswordResetMail_Body);
        }

        #endregion CenterUserMailSetting

        #region UserMailSetting

        private const string c_Use_User_Entry_Mail = "Use_User_Entry_Mail";
        private const string c_User_Entry_Mail_To = "User_Entry_Mail_To";
        private const string c_User_Entry_Mail_Subject = "User_Entry_Mail_Subject";
        private const string c_User_Entry_Mail_Body = "User_Entry_Mail_Body";


        /// <summary>ユーザ登録があった時に、システム管理者へメールを送るか</summary>
        public bool Use_User_Entry_Mail
        {
            get;
            private set;
        }

        /// <summary>To</summary>
        public string User_Entry_Mail_To
        {
            get;
            private set;
        }

        /// <summary>Subject</summary>
        public string User_Entry_Mail_Subject
        {
            get;
            private set;
        }

        /// <summary>Body</summary>
        public string User_Entry_Mail_Body
        {
            get;
            private set;
        }

        private const string c_Use_User_PasswordReset_Mail = "Use_User_PasswordReset_Mail";
        private const string c_User_PasswordReset_Mail_To = "User_PasswordReset_Mail_To";
        private const string c_User_PasswordReset_Mail_Subject = "User_PasswordReset_Mail_Subject";
        private const string c_User_PasswordReset_Mail_Body = "User_PasswordReset_Mail_Body";

        /// <summary>ユーザのパスワードリセットがあった時に、システム管理者へメールを送るか</summary>
        public bool Use_User_PasswordReset_Mail
        {
            get;
            private set;
        }

        /// <summary>To</summary>
        public string User_PasswordReset_Mail_To
        {
            get;
            private set;
        }

        /// <summary>Subject</summary>
        public string User_PasswordReset_Mail_Subject
        {
            get;
            private set;
        }

        /// <summary>Body</summary>
        public string User_PasswordReset_Mail_Body
        {
            get;
            private set;
        }

        private void doLoadUserMail()
        {
            // Falls back to sending, the opposite of the center-user notices.
            Use_User_Entry_Mail = m_INIStore[c_Use_User_Entry_Mail].GetBoolSingleValue(true);
            User_Entry_Mail_To = m_INIStore[c_User_Entry_Mail_To].GetStringSingleValue(string.Empty);
            User_Entry_Mail_Subject = doGetStringSingleValue(c_User_Entry_Mail_Subject, "App Bridge ユーザ登録通知");
            User_Entry_Mail_Body = doGetStringMultiLineValue(c_User_Entry_Mail_Body, TextResource.Default_UserEntryMail_Body);

            // The reset notice follows the same pattern as the entry notice above it.
            Use_User_PasswordReset_Mail = m_INIStore[c_Use_User_PasswordReset_Mail].GetBoolSingleValue(true);
            User_PasswordReset_Mail_To = m_INIStore[c_User_PasswordReset_Mail_To].GetStringSingleValue(string.Empty);
            User_PasswordReset_Mail_Subject = doGetStringSingleValue(c_User_PasswordReset_Mail_Subject, "App Bridge パスワードリセット通知");
            User_PasswordReset_Mail_Body = doGetStringMultiLineValue(c_User_PasswordReset_Mail_Body, TextResource.Default_UserPasswordResetMail_Body);
        }

        #endregion UserMailSetting

        #region AppOwnerMailSetting

        private const string c_Use_AppOwner_Entry_Mail = "Use_AppOwner_Entry_Mail";
        private const string c_AppOwner_Entry_Mail_To = "AppOwner_Entry_Mail_To";
        private const string c_AppOwner_Entry_Mail_CC = "AppOwner_Entry_Mail_CC";
        private const string c_AppOwner_Entry_Mail_BCC = "AppOwner_Entry_Mail_BCC";
        private const string c_AppOwner_Entry_Mail_Subject = "AppOwner_Entry_Mail_Subject";
        private const string c_AppOwner_Entry_Mail_Body = "AppOwner_Entry_Mail_Body";

        /// <summary>
        /// アプリオーナから登録された時に、システム管理者へメールを送るか
        /// </summary>
        public bool Use_AppOwner_Entry_Mail
        {
            get;
            private set;
        }

        /// <summary>To</summary>
        public string AppOwner_Entry_Mail_To
        {
            get;
            private set;
        }

        /// <summary>CC</summary>
        public string AppOwner_Entry_Mail_CC
        {
            get;
            private set;
        }

        /// <summary>BCC</summary>
        public string AppOwner_Entry_Mail_BCC
        {
            get;
            private set;
        }

        /// <summary>Subject</summary>
        public string AppOwner_Entry_Mail_Subject
        {
            get;
            private set;
        }

        /// <summary>Body</summary>
        public string AppOwner_Entry_Mail_Body
        {
            get;
            private set;
        }

        private const string c_Use_AppOwner_MoveTo_Mail = "Use_AppOwner_MoveTo_Mail";
        private const string c_AppOwner_MoveTo_Mail_To = "AppOwner_MoveTo_Mail_To";
        private const string c_AppOwner_MoveTo_Mail_CC = "AppOwner_MoveTo_Mail_CC";
        private const string c_AppOwner_MoveTo_Mail_BCC = "AppOwner_MoveTo_Mail_BCC";
        private const string c_AppOwner_MoveTo_Mail_Subject = "AppOwner_MoveTo_Mail_Subject";
        private const string c_AppOwner_MoveTo_Mail_Body = "AppOwner_MoveTo_Mail_Body";

        /// <summary>
        /// アプリオーナから異動した時に、システム管理者へメールを送るか
        /// </summary>
        public bool Use_AppOwner_MoveTo_Mail
        {
            get;
            private set;
        }

        /// <summary>To</summary>
        public string AppOwner_MoveTo_Mail_To
        {
            get;
            private set;
        }

        /// <summary>CC</summary>
        public string AppOwner_MoveTo_Mail_CC
        {
            get;
            private set;
        }

        /// <summary>BCC</summary>
        public string AppOwner_MoveTo_Mail_BCC
        {
            get;
            private set;
        }

        /// <summary>Subject</summary>
        public string AppOwner_MoveTo_Mail_Subject
        {
            get;
            private set;
        }

        /// <summary>Body</summary>
        public string AppOwner_MoveTo_Mail_Body
        {
            get;
            private set;
        }

        private const string c_Use_AppOwner_Remove_Mail = "Use_AppOwner_Remove_Mail";
        private const string c_AppOwner_Remove_Mail_To = "AppOwner_Remove_Mail_To";
        private const string c_AppOwner_Remove_Mail_CC = "AppOwner_Remove_Mail_CC";
        private const string c_AppOwner_Remove_Mail_BCC = "AppOwner_Remove_Mail_BCC";
        private const string c_AppOwner_Remove_Mail_Subject = "AppOwner_Remove_Mail_Subject";
        private const string c_AppOwner_Remove_Mail_Body = "AppOwner_Remove_Mail_Body";

        /// <summary>
        /// アプリオーナが解約された時に、システム管理者へメールを送るか
        /// </summary>
        public bool Use_AppOwner_Remove_Mail
        {
            get;
            private set;
        }

        /// <summary>To</summary>
        public string AppOwner_Remove_Mail_To
        {
            get;
            private set;
        }

        /// <summary>CC</summary>
        public string AppOwner_Remove_Mail_CC
        {
            get;
            private set;
        }

        /// <summary>BCC</summary>
        public string AppOwner_Remove_Mail_BCC
        {
            get;
            private set;
        }

        /// <summary>Subject</summary>
        public string AppOwner_Remove_Mail_Subject
        {
            get;
            private set;
        }

        /// <summary>Body</summary>
        public string AppOwner_Remove_Mail_Body
        {
            get;
            private set;
        }

        private void doLoadAppOwnerMail()
        {
            // Three app-owner notices, for entry, move and removal, each with To, CC, BCC, subject
            // and body. All three are enabled by default.
            Use_AppOwner_Entry_Mail = m_INIStore[c_Use_AppOwner_Entry_Mail].GetBoolSingleValue(true);
            AppOwner_Entry_Mail_To = m_INIStore[c_AppOwner_Entry_Mail_To].GetStringSingleValue(string.Empty);
            AppOwner_Entry_Mail_CC = m_INIStore[c_AppOwner_Entry_Mail_CC].GetStringSingleValue(string.Empty);
            AppOwner_Entry_Mail_BCC = m_INIStore[c_AppOwner_Entry_Mail_BCC].GetStringSingleValue(string.Empty);
            AppOwner_Entry_Mail_Subject = doGetStringSingleValue(c_AppOwner_Entry_Mail_Subject, "App Bridgeアプリケーションオーナ登録完了通知");
            AppOwner_Entry_Mail_Body = doGetStringMultiLineValue(c_AppOwner_Entry_Mail_Body, TextResource.Default_AppOwnerEntryMail_Body);

            // Same five parts as the entry notice. Only the subject and body pass through resource
            // replacement.
            Use_AppOwner_MoveTo_Mail = m_INIStore[c_Use_AppOwner_MoveTo_Mail].GetBoolSingleValue(true);
            AppOwner_MoveTo_Mail_To = m_INIStore[c_AppOwner_MoveTo_Mail_To].GetStringSingleValue(string.Empty);
            AppOwner_MoveTo_Mail_CC = m_INIStore[c_AppOwner_MoveTo_Mail_CC].GetStringSingleValue(string.Empty);
            AppOwner_MoveTo_Mail_BCC = m_INIStore[c_AppOwner_MoveTo_Mail_BCC].GetStringSingleValue(string.Empty);
            AppOwner_MoveTo_Mail_Subject = doGetStringSingleValue(c_AppOwner_MoveTo_Mail_Subject, "App Bridgeアプリケーションオーナ異動完了通知");
            AppOwner_MoveTo_Mail_Body = doGetStringMultiLineValue(c_AppOwner_MoveTo_Mail_Body, TextResource.Default_AppOwnerMoveToMail_Body);

            // The removal notice completes the set, again with raw addresses and replaced texts.
            Use_AppOwner_Remove_Mail = m_INIStore[c_Use_AppOwner_Remove_Mail].GetBoolSingleValue(true);
            AppOwner_Remove_Mail_To = m_INIStore[c_AppOwner_Remove_Mail_To].GetStringSingleValue(string.Empty);
            AppOwner_Remove_Mail_CC = m_INIStore[c_AppOwner_Remove_Mail_CC].GetStringSingleValue(string.Empty);
            AppOwner_Remove_Mail_BCC = m_INIStore[c_AppOwner_Remove_Mail_BCC].GetStringSingleValue(string.Empty);
            AppOwner_Remove_Mail_Subject = doGetStringSingleValue(c_AppOwner_Remove_Mail_Subject, "App Bridgeアプリケーションオーナ解約完了通知");
            AppOwner_Remove_Mail_Body = doGetStringMultiLineValue(c_AppOwner_Remove_Mail_Body, TextResource.Default_AppOwnerRemoveMail_Body);
        }

        #endregion AppOwnerMailSetting

        #region WebMessage

        private const string c_Message_Node_Entry = "Message_Node_Entry";
        private const string c_Message_Node_Update = "Message_Node_Update";
        private const string c_Message_Node_Remove = "Message_Node_Remove";
        private const string c_Message_NodeCost_Update = "Message_NodeCost_Update";
        private const string c_Message_NodeCost_Notes = "Message_NodeCost_Notes";
        private const string c_Message_User_Entry = "Message_User_Entry";
        private const string c_Message_User_Update = "Message_User_Update";
        private const string c_Message_User_Remove = "Message_User_Remove";
        private const string c_Message_User_PasswordReset = "Message_User_PasswordReset";
        private const string c_Message_User_PhoneNumber_Entry = "Message_User_PhoneNumber_Entry";
        private const string c_Message_User_PhoneNumber_Remove = "Message_User_PhoneNumber_Remove";
        private const string c_Message_User_PhoneNumberAction_SetReady = "Message_User_PhoneNumberAction_SetReady";
        private const string c_Message_User_PhoneNumberAction_SetReject = "Message_User_PhoneNumberAction_SetReject";
        private const string c_Message_User_PhoneNumberAction_SendEmail = "Message_User_PhoneNumberAction_SendEmail";
        private const string c_Message_User_PhoneNumberAction_CallPhone = "Message_User_PhoneNumberAction_CallPhone";


        public string Message_Node_Entry
        {
            get;
            private set;
        }

        public string Message_Node_Update
        {
            get;
            private set;
        }

        public string Message_Node_Remove
        {
            get;
            private set;
        }

        public string Message_NodeCost_Update
        {
            get;
            private set;
        }

        public string Message_NodeCost_Notes
        {
            get;
            private set;
        }

        public string Message_User_Entry
        {
            get;
            private set;
        }

        public string Message_User_Update
        {
            get;
            private set;
        }

        public string Message_User_Remove
        {
            get;
            private set;
        }

        public string Message_User_PasswordReset
        {
            get;
            private set;
        }

        public string Message_User_PhoneNumber_Entry
        {
            get;
            private set;
        }
        public string Message_User_PhoneNumber_Remove
        {
            get;
            private set;
        }

        public string Message_User_PhoneNumberAction_SetReady
        {
            get;
            private set;
        }

        public string Message_User_PhoneNumberAction_SetReject
        {
            get;
            private set;
        }

        public string Message_User_PhoneNumberAction_SendEmail
        {
            get;
            private set;
        }

        public string Message_User_PhoneNumberAction_CallPhone
        {
            get;
            private set;
        }
        private void doLoadWebMessage()
        {
            // Node messages are multi-line with TextResource fallbacks. The user messages below
            // are single-line with inline fallbacks. All of them go through resource replacement.
            Message_Node_Entry = doGetStringMultiLineValue(c_Message_Node_Entry, TextResource.Default_Message_Node_Entry);
            Message_Node_Update = doGetStringMultiLineValue(c_Message_Node_Update, TextResource.Default_Message_Node_Update);
            Message_Node_Remove = doGetStringMultiLineValue(c_Message_Node_Remove, TextResource.Default_Message_Node_Remove);
            Message_NodeCost_Update = doGetStringMultiLineValue(c_Message_NodeCost_Update, TextResource.Default_Message_NodeCost_Update);
            Message_NodeCost_Notes = doGetStringMultiLineValue(c_Message_NodeCost_Notes, TextResource.Default_Message_NodeCost_Notes);
            Message_User_Entry = doGetStringSingleValue(c_Message_User_Entry, "登録が完了しました。ユーザには登録完了メールが送信されています");
            Message_User_Update = doGetStringSingleValue(c_Message_User_Update, "変更が完了しました");
            Message_User_Remove = doGetStringSingleValue(c_Message_User_Remove, "削除が完了しました");
            Message_User_PasswordReset = doGetStringSingleValue(c_Message_User_PasswordReset, "パスワードリセットが完了しました。ユーザにはパスワードリセットメールが送信されています");
            Message_User_PhoneNumber_Entry = doGetStringSingleValue(c_Message_User_PhoneNumber_Entry, "電話番号登録が完了しました");
            Message_User_PhoneNumber_Remove = doGetStringSingleValue(c_Message_User_PhoneNumber_Remove, "電話番号の削除が完了しました");
            Message_User_PhoneNumberAction_SetReady = doGetStringSingleValue(c_Message_User_PhoneNumberAction_SetReady, "電話番号ステータスを登録完了へ変更しました");
            Message_User_PhoneNumberAction_SetReject = doGetStringSingleValue(c_Message_User_PhoneNumberAction_SetReject, "電話番号ステータスを登録拒否へ変更しました");
            Message_User_PhoneNumberAction_SendEmail = doGetStringSingleValue(c_Message_User_PhoneNumberAction_SendEmail, "電話番号確認の電子メールを送信しました");
            // The fallback keeps %PhoneIncidentID% and the other %...% tokens in place. This class
            // stores the text without expanding any of them.
            Message_User_PhoneNumberAction_CallPhone = doGetStringSingleValue(c_Message_User_PhoneNumberAction_CallPhone, "電話番号確認の電話を発信しました。発信状況は監視照会の%lt;a%nbsp;href=%quot;/UCSWebPublish/PhoneIncident.aspx?piid=%PhoneIncidentID%%quot;%nbsp;Target=%quot;AppBridgePhoneIncident%quot;%gt;電話発信状況照会%lt;/a%gt;を参照下さい");
        }

        #endregion WebMessage

        #region SMTP

        private const string c_SMTP_Subject_UseOriginalEditor = "SMTP_Subject_UseOriginalEditor";
        private const string c_SMTP_Subject_HeaderBytes_Maximum_1st = "SMTP_Subject_HeaderBytes_Maximum_1st";
        private const string c_SMTP_Subject_HeaderBytes_Maximum_2nd = "SMTP_Subject_HeaderBytes_Maximum_2nd";
        private const string c_SMTP_Body_Encoding = "SMTP_Body_Encoding";
        private const string c_SMTP_Backward_Body_Encoding = "SMTP_Backward_Body_Encoding";
        private const string c_SMTP_Backward_OwnerCDs = "SMTP_Backward_OwnerCDs";

        /// <summary> 件名が日本語を含む場合にオリジナルエデイターを使用するか </summary>
        public bool SMTP_Subject_UseOriginalEditor
        {
            get;
            private set;
        }

        /// <summary>件名が日本語を含む場合のヘッダ情報領域の長さ：１行目</summary>
        public int SMTP_Subject_HeaderBytes_Maximum_1st
        {
            get;
            private set;
        }

        /// <summary>件名が日本語を含む場合のヘッダ情報領域の長さ：２行目以降</summary>
        public int SMTP_Subject_HeaderBytes_Maximum_2nd
        {
            get;
            private set;
        }

        /// <summary>本文エンコード方式</summary>
        public MailEncoding SMTP_Body_Encoding
        {
            get;
            private set;
        }

        /// <summary>バックワード互換性犠牲モード用エンコード方式</summary>
        public MailEncoding SMTP_Backward_Body_Encoding
        {
            get;
            private set;
        }

        /// <summary>バックワード互換性犠牲モードになるオーナ</summary>
        public string[] SMTP_Backward_OwnerCDs
        {
            get;
            private set;
        }

        /// <summary>
        /// オーナはバックワードモードか
        /// </summary>
        public bool CheckBackwardOwnerCD(string inOwnerCD)
        {
            // Compares the owner code case-insensitively against each configured code, so
            // differently cased spellings match. An empty list gives false. Unlike the skip list,
            // no validation or ID conversion is done; codes are compared as stored.
            foreach (string lsOwnerCD in this.SMTP_Backward_OwnerCDs)
            {
                if (String.Compare(lsOwnerCD, inOwnerCD, true) == 0)
                    return true;
            }

            return false;
        }

        private void doLoadSMTP()
        {
            // The original subject editor is on by default. The header byte limits fall back to
            // the constants exposed by SMTPMessage, so both use one shared default.
            SMTP_Subject_UseOriginalEditor = m_INIStore[c_SMTP_Subject_UseOriginalEditor].GetBoolSingleValue(true);
            SMTP_Subject_HeaderBytes_Maximum_1st = m_INIStore[c_SMTP_Subject_HeaderBytes_Maximum_1st].GetIntSingleValue(SMTPMessage.Default_Subject_HeaderBytes_Maximum_1st);
            SMTP_Subject_HeaderBytes_Maximum_2nd = m_INIStore[c_SMTP_Subject_HeaderBytes_Maximum_2nd].GetIntSingleValue(SMTPMessage.Default_Subject_HeaderBytes_Maximum_2nd);
            // Encodings are stored as integers and cast to MailEncoding without checking. The
            // normal fallback is SevenBit and the backward fallback QuotedPrintable.
            SMTP_Body_Encoding = (MailEncoding)m_INIStore[c_SMTP_Body_Encoding].GetIntSingleValue((int)MailEncoding.SevenBit);
            SMTP_Backward_Body_Encoding = (MailEncoding)m_INIStore[c_SMTP_Backward_Body_Encoding].GetIntSingleValue((int)MailEncoding.QuotedPrintable);
            // The raw code list that CheckBackwardOwnerCD scans on every call.
            SMTP_Backward_OwnerCDs = m_INIStore[c_SMTP_Backward_OwnerCDs].Params;
        }

        #endregion SMTP

        #region SkipMessage

        private const string c_SkipMessage_MaximumCountPerMinutes = "SkipMessage_MaximumCountPerMinutes";
        private const string c_SkipMessage_BufferMinutes = "SkipMessage_BufferMinutes";
        private const string c_SkipMessage_Notification = "SkipMessage_Notification";

        /// <summary>(分単位) 無視するメッセージの上限いくつ超過したら無視するか </summary>
        public int SkipMessage_MaximumCountPerMinutes
        {
            get;
            private set;
        }

        /// <summary>無視するメッセージを継続受信したら無視する閾値はいくつか</summary>
        public int SkipMessage_BufferMinutes
        {
            get;
            private set;
        }

        /// <summary>一定時間メッセージを通知したか</summary>
        public bool SkipMessage_Notification
        {
            get;
            private set;
        }

        private void doLoadNotificationMessage()
        {
            // SkipMessage_MaximumCountPerMinutes falls back to 5 and SkipMessage_BufferMinutes to
            // 30. Nothing here relates the two.
            SkipMessage_MaximumCountPerMinutes = m_INIStore[c_SkipMessage_MaximumCountPerMinutes].GetIntSingleValue(5);
            SkipMessage_BufferMinutes = m_INIStore[c_SkipMessage_BufferMinutes].GetIntSingleValue(30);
            SkipMessage_Notification = m_INIStore[c_SkipMessage_Notification].GetBoolSingleValue(true);
        }

        #endregion SkipMessage

        #region Daily

        private const string c_Daily_DeleteBufferDays = "Daily_DeleteBufferDays";
        private const string c_Daily_DeleteCommandTimeout = "Daily_DeleteCommandTimeout";
        private const string c_Daily_CommonDBCapacityWarningLimit = "Daily_CommonDBCapacityWarningLimit";
        private const string c_Daily_OwnerDBCapacityWarningLimit = "Daily_OwnerDBCapacityWarningLimit";
        private const string c_Daily_SharedDBCapacityWarningLimit = "Daily_SharedDBCapacityWarningLimit";
        private const string c_Daily_CommonDBCapacityWarningPercentage = "Daily_CommonDBCapacityWarningPercentage";
        private const string c_Daily_OwnerDBCapacityWarningPercentage = "Daily_OwnerDBCapacityWarningPercentage";
        private const string c_Daily_SharedDBCapacityWarningPercentage = "Daily_SharedDBCapacityWarningPercentage";
        private const string c_Daily_DBOwnerCountWarningLimit = "Daily_DBOwnerCountWarningLimit";
        private const string c_Daily_NodeDeleteBufferMonth = "Daily_NodeDeleteBufferMonth";
        private const string c_Daily_MonthlyPaymentDeleteBufferMonth = "Daily_MonthlyPaymentDeleteBufferMonth";
        private const string c_Daily_UseMail_Start = "Daily_UseMail_Start";
        private const string c_Daily_UseMail_End = "Daily_UseMail_End";
        private const string c_Daily_MailBody_Start = "Daily_MailBody_Start";
        private const string c_Daily_MailBody_End = "Daily_MailBody_End";
        private const string c_Daily_MailSubject_Start = "Daily_MailSubject_Start";
        private const string c_Daily_MailSubject_End = "Daily_MailSubject_End";
        private const string c_Daily_MailAddr = "Daily_MailAddr";
        private const string c_Daily_CounterFile_RemoveDays = "Daily_CounterFile_RemoveDays";

        /// <summary> ノード、決済、オーナの削除猶予日数 </summary>
        public int Daily_DeleteBufferDays
        {
            get;
            private set;
        }

        /// <summary> 削除タイムアウト </summary>
        public int Daily_DeleteCommandTimeout
        {
            get;
            private set;
        }

        /// <summary> 共通DBデータ容量注意メール送信閾値 </summary>
        public int Daily_CommonDBCapacityWarningLimit
        {
            get;
            private set;
        }

        /// <summary> 共通DBデータ容量注意メール送信閾値 </summary>
        public long Daily_CommonDBCapacityWarningLimitBytes
        {
            get
            {
                // Recomputed on every read from the MB setting via FileControl.GetFileSize.
                // Nothing is cached, so the value always follows the last load.
                return FileControl.GetFileSize(Daily_CommonDBCapacityWarningLimit, FileControl.SizeUnit.MB);
            }
        }

        /// <summary> オーナDBデータ容量注意メール送信閾値 </summary>
        public int Daily_OwnerDBCapacityWarningLimit
        {
            get;
            private set;
        }

        /// <summary> オーナDBデータ容量注意メール送信閾値 </summary>
        public long Daily_OwnerDBCapacityWarningLimitBytes
        {
            get
            {
                // Same on-demand MB-to-bytes conversion, for the owner DB limit.
                return FileControl.GetFileSize(Daily_OwnerDBCapacityWarningLimit, FileControl.SizeUnit.MB);
            }
        }

        /// <summary> 共用グループDBデータ容量注意メール送信閾値 </summary>
        public int Daily_SharedDBCapacityWarningLimit
        {
            get;
            private set;
        }

        /// <summary> 共用グループDBデータ容量注意メール送信閾値 </summary>
        public long Daily_SharedDBCapacityWarningLimitBytes
        {
            get
            {
                // Same on-demand conversion, for the shared-group DB limit.
                return FileControl.GetFileSize(Daily_SharedDBCapacityWarningLimit, FileControl.SizeUnit.MB);
            }
        }

        /// <summary> 共通DBデータ容量注意メール送信閾値 (HCシステムのパーセンテージ)</summary>
        public int Daily_CommonDBCapacityWarningPercentage
        {
            get;
            private set;
        }

        /// <summary> オーナDBデータ容量注意メール送信閾値 (HCシステムのパーセンテージ)</summary>
        public int Daily_OwnerDBCapacityWarningPercentage
        {
            get;
            private set;
        }

        /// <summary> 共用グループDBデータ容量注意メール送信閾値 (HCシステムのパーセンテージ)</summary>
        public int Daily_SharedDBCapacityWarningPercentage
        {
            get;
            private set;
        }

        /// <summary> オーナDB数の注意を送信するまでのオーナ間配置数</summary>
        public int Daily_DBOwnerCountWarningLimit
        {
            get;
            private set;
        }

        /// <summary> ノードが停止の猶予月数を超えているか</summary>
        public int Daily_NodeDeleteBufferMonth
        {
            get;
            private set;
        }

        /// <summary> 決済が停止の猶予月数を超えているか</summary>
        public int Daily_MonthlyPaymentDeleteBufferMonth
        {
            get;
            private set;
        }

        /// <summary> 開始メールを送信するか </summary>
        public bool Daily_UseMail_Start
        {
            get;
            private set;
        }

        /// <summary> 終了メールを送信するか </summary>
        public bool Daily_UseMail_End
        {
            get;
            private set;
        }

        /// <summary> 開始メール本文 </summary>
        public string Daily_MailBody_Start
        {
            get;
            private set;
        }

        /// <summary> 終了メール本文 </summary>
        public string Daily_MailBody_End
        {
            get;
            private set;
        }

        /// <summary> 開始メール件名 </summary>
        public string Daily_MailSubject_Start
        {
            get;
            private set;
        }

        /// <summary> 終了メール件名 </summary>
        public string Daily_MailSubject_End
        {
            get;
            private set;
        }

        /// <summary>WebAppsから送信する</summary>
        public string Daily_MailAddr
        {
            get;
            private set;
        }

        /// <summary>カウンタファイルを削除する日数</summary>
        public int Daily_CounterFile_RemoveDays
        {
            get;
            private set;
        }


        private void doLoadDaily()
        {

            // Deletion buffers: days for the general buffer, and months for nodes and monthly
            // payments further down. Each is an independent value with its own fallback.
            Daily_DeleteBufferDays = m_INIStore[c_Daily_DeleteBufferDays].GetIntSingleValue(120);
            Daily_DeleteCommandTimeout = m_INIStore[c_Daily_DeleteCommandTimeout].GetIntSingleValue(60);
            // The three MB limits fall back to -1, and that value is passed as loaded to
            // FileControl.GetFileSize by the ...Bytes properties.
            Daily_CommonDBCapacityWarningLimit = m_INIStore[c_Daily_CommonDBCapacityWarningLimit].GetIntSingleValue(-1);
            Daily_OwnerDBCapacityWarningLimit = m_INIStore[c_Daily_OwnerDBCapacityWarningLimit].GetIntSingleValue(-1);
            Daily_SharedDBCapacityWarningLimit = m_INIStore[c_Daily_SharedDBCapacityWarningLimit].GetIntSingleValue(-1);
            // The percentage thresholds fall back to 25 each, and the owner count limit to 450.
            Daily_CommonDBCapacityWarningPercentage = m_INIStore[c_Daily_CommonDBCapacityWarningPercentage].GetIntSingleValue(25);
            Daily_OwnerDBCapacityWarningPercentage = m_INIStore[c_Daily_OwnerDBCapacityWarningPercentage].GetIntSingleValue(25);
            Daily_SharedDBCapacityWarningPercentage = m_INIStore[c_Daily_SharedDBCapacityWarningPercentage].GetIntSingleValue(25);
            Daily_DBOwnerCountWarningLimit = m_INIStore[c_Daily_DBOwnerCountWarningLimit].GetIntSingleValue(450);
            Daily_NodeDeleteBufferMonth = m_INIStore[c_Daily_NodeDeleteBufferMonth].GetIntSingleValue(12);
            Daily_MonthlyPaymentDeleteBufferMonth = m_INIStore[c_Daily_MonthlyPaymentDeleteBufferMonth].GetIntSingleValue(12);

            Daily_UseMail_Start = m_INIStore[c_Daily_UseMail_Start].GetBoolSingleValue(false);
            Daily_UseMail_End = m_INIStore[c_Daily_UseMail_End].GetBoolSingleValue(false);
            // Daily mail bodies and subjects use the plain getter, so unlike the owner and user
            // notices they get no resource replacement and are read as single-line values.
            Daily_MailBody_Start = m_INIStore[c_Daily_MailBody_Start].GetStringSingleValue(TextResource.Default_Daily_MailBody_Start);
            Daily_MailBody_End = m_INIStore[c_Daily_MailBody_End].GetStringSingleValue(TextResource.Default_Daily_MailBody_End);
            Daily_MailSubject_Start = m_INIStore[c_Daily_MailSubject_Start].GetStringSingleValue("日次DBクリーン処理開始");
            Daily_MailSubject_End = m_INIStore[c_Daily_MailSubject_End].GetStringSingleValue("日次DBクリーン処理終了");
            // The daily mail address falls back to an empty string, and both daily mails are off
            // by default.
            Daily_MailAddr = m_INIStore[c_Daily_MailAddr].GetStringSingleValue(string.Empty);
            Daily_CounterFile_RemoveDays = m_INIStore[c_Daily_CounterFile_RemoveDays].GetIntSingleValue(50);
        }

        #endregion Daily

        #region Linkage(Twilio)

        private const string c_Twilio_FQDN = "Twilio_FQDN";
        private const string c_Twilio_Port = "Twilio_Port";
        private const string c_Twilio_SiteName = "Twilio_SiteName";
        private const string c_Twilio_FileExtension = "Twilio_FileExtension";
        private const string c_Twilio_APICredential = "Twilio_APICredential";

        /// <summary>
        /// The number that both sender settings fall back to. The TestUse_ properties report when a
        /// sender still equals it.
        /// </summary>
        private const string c_Twilio_TestNumber = "+15005550006";
        private const string c_Twilio_SMSFromNumber = "Twilio_SMSFromNumber";
        private const string c_Twilio_SMSStatusCheckIntervalMilliSeconds = "Twilio_SMSStatusCheckIntervalMilliSeconds";
        private const string c_Twilio_SMSStatusCheckRetryCount = "Twilio_SMSStatusCheckRetryCount";

        private const string c_PhoneEntry_SMSMessage = "PhoneEntry_SMSMessage";
        private const string c_PhoneEntry_EMailSubject = "PhoneEntry_EMailSubject";
        private const string c_PhoneEntry_EMailBody = "PhoneEntry_EMailBody";
        private const string c_PhoneEntry_FQDN = "PhoneEntry_FQDN";
        private const string c_PhoneEntry_Port = "PhoneEntry_Port";
        private const string c_PhoneEntry_URI = "PhoneEntry_URI";

        private const string c_Twilio_PhoneFromNumber = "Twilio_PhoneFromNumber";
        private const string c_Twilio_CallBack_1st_FQDN = "Twilio_CallBack_1st_FQDN";
        private const string c_Twilio_CallBack_1st_Port = "Twilio_CallBack_1st_Port";
        private const string c_Twilio_CallBack_2nd_FQDN = "Twilio_CallBack_2nd_FQDN";
        private const string c_Twilio_CallBack_2nd_Port = "Twilio_CallBack_2nd_Port";
        private const string c_Twilio_CallBack_Notification_URI = "Twilio_CallBack_Notification_URI";
        private const string c_Twilio_CallBack_2nd_Notification_URI = "Twilio_CallBack_2nd_Notification_URI";
        private const string c_Twilio_CallBack_PhoneEntry_URI = "Twilio_CallBack_PhoneEntry_URI";
        private const string c_Twilio_CallTimeoutSeconds_Minimum = "Twilio_CallTimeoutSeconds_Minimum";
        private const string c_Twilio_CallTimeoutSeconds_Maximum = "Twilio_CallTimeoutSeconds_Maximum";
        private const string c_Phone_IntervalMinutes_Minimum = "Phone_IntervalMinutes_Minimum";
        private const string c_Phone_IntervalMinutes_Maximum = "Phone_IntervalMinutes_Maximum";
        private const string c_Phone_RetryCount_Minimum = "Phone_RetryCount_Minimum";
        private const string c_Phone_RetryCount_Maximum = "Phone_RetryCount_Maximum";
        private const string c_Phone_RetryIntervalMinutes_Minimum = "Phone_RetryIntervalMinutes_Minimum";
        private const string c_Phone_RetryIntervalMinutes_Maximum = "Phone_RetryIntervalMinutes_Maximum";
        private const string c_Phone_Notification_Maximum = "Phone_Notification_Maximum";
        private const string c_Phone_IncidentHoldingTimeDays = "Phone_IncidentHoldingTimeDays";
        private const string c_Phone_StatusTimeoutSeconds_Queued = "Phone_StatusTimeoutSeconds_Queued";
        private const string c_Phone_StatusTimeoutSeconds_Ringing = "Phone_StatusTimeoutSeconds_Ringing";
        private const string c_Phone_StatusTimeoutSeconds_InProgress = "Phone_StatusTimeoutSeconds_InProgress";

        private const string c_AllowedCountryCodes_Japan = "AllowedCountryCodes_Japan";
        private const string c_AllowedCountryCodes_Other = "AllowedCountryCodes_Other";
        private const string c_NotAllowedCountryCodes = "NotAllowedCountryCodes";
        
        /// <summary> Twilio へアクセスする先のホスト名 (通信が必要な場合)</summary>
        public string Twilio_FQDN
        {
            get;
            private set;
        }

        /// <summary> Twilio へアクセスする先のポート番号 (通信が必要な場合)</summary>
        public int Twilio_Port
        {
            get;
            private set;
        }

        /// <summary> Twilio へアクセスする場合のサイト名称 (通信が必要な場合)</summary>
        public string Twilio_SiteName
        {
            get;
            private set;

        }

        /// <summary> Twilio に連携する場合のファイルの拡張、使用しない場合は[NoExtension]</summary>
        public string Twilio_FileExtension
        {
            get;
            private set;
        }

        /// <summary> Twilio の API を叩くための認証パラメータ、システム環境毎に管理、システムコンソールから操作できる</summary>
        public string Twilio_APICredential
        {
            get;
            private set;
        }

        /// <summary> Twilio から SMS を送信する場合の発信者番号</summary>
        public string Twilio_SMSFromNumber
        {
            get;
            private set;
        }

        /// <summary>テスト用の電話番号かどうか</summary>
        public bool TestUse_Twilio_SMSFromNumber
        {
            get
            {
                // True whenever the SMS sender equals c_Twilio_TestNumber, which includes the case
                // where the key is absent, since that constant is also the fallback.
                if (this.Twilio_SMSFromNumber == c_Twilio_TestNumber)
                    return true;

                return false;
            }
        }

        /// <summary> SMS 送信後のステータス確認間隔</summary>
        public int Twilio_SMSStatusCheckIntervalMilliSeconds
        {
            get;
            private set;
        }

        /// <summary> SMS 送信後ステータス確認最大リトライ数</summary>
        public int Twilio_SMSStatusCheckRetryCount
        {
            get;
            private set;
        }


        /// <summary> 電話番号登録完了依頼時のSMS本文</summary>
        public string PhoneEntry_SMSMessage
        {
            get;
            private set;
        }

        /// <summary> 電話番号登録完了依頼時の確認メールの件名</summary>
        public string PhoneEntry_EMailSubject
        {
            get;
            private set;
        }

        /// <summary> 電話番号登録完了依頼時の確認メールの本文</summary>
        public string PhoneEntry_EMailBody
        {
            get;
            private set;
        }

        /// <summary> 電話番号登録確認 URL の ドメイン名情報</summary>
        public string PhoneEntry_FQDN
        {
            get;
            private set;
        }

        /// <summary> 電話番号登録確認 URL の ポート番号情報</summary>
        public int PhoneEntry_Port
        {
            get;
            private set;
        }

        /// <summary> 電話番号登録確認 URL の URI 情報</summary>
        public string PhoneEntry_URI
        {
            get;
            private set;
        }

        /// <summary> Twilio から電話を発信する場合の発信者番号</summary>
        public string Twilio_PhoneFromNumber
        {
            get;
            private set;
        }

        /// <summary>テスト用の電話番号かどうか</summary>
        public bool TestUse_Twilio_PhoneFromNumber
        {
            get
            {
                // Same comparison for the voice sender. It is also true when the key is unset.
                if (this.Twilio_PhoneFromNumber == c_Twilio_TestNumber)
                    return true;

                return false;
            }
        }

        /// <summary> 通知対象 URL の ドメイン名情報（通知対象1）</summary>
        public string Twilio_CallBack_1st_FQDN
        {
            get;
            private set;
        }

        /// <summary> 通知対象 URL の ポート番号情報（通知対象1）</summary>
        public int Twilio_CallBack_1st_Port
        {
            get;
            private set;
        }

        /// <summary> 通知対象 URL の ドメイン名情報（通知対象2）</summary>
        public string Twilio_CallBack_2nd_FQDN
        {
            get;
            private set;
        }

        /// <summary> 通知対象 URL の ポート番号情報（通知対象2）</summary>
        public int Twilio_CallBack_2nd_Port
        {
            get;
            private set;
        }

        /// <summary> 通知対象 URL の URI 情報（電話番号登録完了依頼を除く）</summary>
        public string Twilio_CallBack_Notification_URI
        {
            get;
            private set;
        }

        /// <summary> 通知対象 URL の URI 情報（２箇所目）（電話番号登録完了依頼を除く）</summary>
        public string Twilio_CallBack_2nd_Notification_URI
        {
            get;
            private set;
        }

        /// <summary> 通知対象 URL の URI 情報（電話番号登録完了依頼）</summary>
        public string Twilio_CallBack_PhoneEntry_URI
        {
            get;
            private set;
        }

        /// <summary> 通話タイムアウトの下限値</summary>
        public int Twilio_CallTimeoutSeconds_Minimum
        {
            get;
            private set;
        }

        /// <summary> 通話タイムアウトの上限値</summary>
        public int Twilio_CallTimeoutSeconds_Maximum
        {
            get;
            private set;
        }

        /// <summary> ポーリング監視間隔の下限値</summary>
        public int Phone_IntervalMinutes_Minimum
        {
            get;
            private set;
        }

        /// <summary> ポーリング監視間隔の上限値</summary>
        public int Phone_IntervalMinutes_Maximum
        {
            get;
            private set;
        }

        /// <summary> 再試行回数の下限値</summary>
        public int Phone_RetryCount_Minimum
        {
            get;
            private set;
        }

        /// <summary> 再試行回数の上限値</summary>
        public int Phone_RetryCount_Maximum
        {
            get;
            private set;
        }

        /// <summary> 再試行間隔の下限値</summary>
        public int Phone_RetryIntervalMinutes_Minimum
        {
            get;
            private set;
        }

        /// <summary> 再試行間隔の上限値</summary>
        public int Phone_RetryIntervalMinutes_Maximum
        {
            get;
            private set;
        }

        /// <summary> 通知先数の上限</summary>
        public int Phone_Notification_Maximum
        {
            get;
            private set;
        }

        /// <summary> 発信状況保存時間（日）</summary>
        public int Phone_IncidentHoldingTimeDays
        {
            get;
            private set;
        }

        /// <summary> 発信中ステータスの解除を判定する経過時間（秒）</summary>
        public int Phone_StatusTimeoutSeconds_Queued
        {
            get;
            private set;
        }

        /// <summary> 応答中ステータスの解除を判定する経過時間のデフォルト値（秒）</summary>
        public int Phone_StatusTimeoutSeconds_Ringing
        {
            get;
            private set;
        }

        /// <summary> 通話中ステータスの解除を判定する経過時間のデフォルト値（秒）</summary>
        public int Phone_StatusTimeoutSeconds_InProgress
        {
            get;
            private set;
        }

        /// <summary> 国別コードのリスト（日本） </summary>
        public string[] AllowedCountryCodes_Japan
        {
            get;
            private set;
        }

        /// <summary> 国別コードのリスト（日本以外） </summary>
        public string[] AllowedCountryCodes_Other
        {
            get;
            private set;
        }

        /// <summary> 設定不能な国別コードのリスト </summary>
        public string[] NotAllowedCountryCodes
        {
            get;
            private set;
        }

        public enum PhoneCheckResultCode_Price : int
        {
            Japan = 100,
            Other = 200,

            Error = 900,
        }

        private void doLoadTwilio()
        {
            // Host and port fall back to the public Twilio API endpoint on 443. The site name is
            // used as a plain path segment string.
            Twilio_FQDN = m_INIStore[c_Twilio_FQDN].GetStringSingleValue("api.twilio.com");
            Twilio_Port = m_INIStore[c_Twilio_Port].GetIntSingleValue(443);
            Twilio_SiteName = m_INIStore[c_Twilio_SiteName].GetStringSingleValue("2010-04-01");
            Twilio_FileExtension = m_INIStore[c_Twilio_FileExtension].GetStringSingleValue(".json");
            // The literal NoExtension in the store becomes an empty string, so a configuration can
            // ask for no extension at all. Any other value, including the .json fallback, is kept
            // as it is.
            if (Twilio_FileExtension == "NoExtension")
            {
                Twilio_FileExtension = string.Empty;
            }
            // The credential falls back to empty and is stored exactly as read, with no
            // replacement.
            Twilio_APICredential = m_INIStore[c_Twilio_APICredential].GetStringSingleValue(string.Empty);
            Twilio_SMSFromNumber = m_INIStore[c_Twilio_SMSFromNumber].GetStringSingleValue(c_Twilio_TestNumber);

            // Status polling after an SMS: 500 ms between checks and 10 retries by default, which
            // is 10 × 500 = 5,000 ms of configured waiting.
            Twilio_SMSStatusCheckIntervalMilliSeconds = m_INIStore[c_Twilio_SMSStatusCheckIntervalMilliSeconds].GetIntSingleValue(500);
            Twilio_SMSStatusCheckRetryCount = m_INIStore[c_Twilio_SMSStatusCheckRetryCount].GetIntSingleValue(10);

            // The SMS text is read as a multi-line value and passes through resource replacement,
            // like the mail subject and body below.
            PhoneEntry_SMSMessage = doGetStringMultiLineValue(c_PhoneEntry_SMSMessage, TextResource.Default_PhoneEntry_SMSMessage);
            PhoneEntry_EMailSubject = doGetStringSingleValue(c_PhoneEntry_EMailSubject, "App Bridge電話番号登録確認");
            PhoneEntry_EMailBody = doGetStringMultiLineValue(c_PhoneEntry_EMailBody, TextResource.Default_PhoneEntry_EMailBody);
            // Host, port and path of the confirmation page are separate values, so changing one
            // does not affect the others.
            PhoneEntry_FQDN = m_INIStore[c_PhoneEntry_FQDN].GetStringSingleValue("portal.service.example");
            PhoneEntry_Port = m_INIStore[c_PhoneEntry_Port].GetIntSingleValue(443);
            PhoneEntry_URI = m_INIStore[c_PhoneEntry_URI].GetStringSingleValue("/BCLUserManagement/UserDetail.aspx");

            Twilio_PhoneFromNumber = m_INIStore[c_Twilio_PhoneFromNumber].GetStringSingleValue(c_Twilio_TestNumber);
            // Both callback hosts fall back to empty, while their ports fall back to 443.
            Twilio_CallBack_1st_FQDN = m_INIStore[c_Twilio_CallBack_1st_FQDN].GetStringSingleValue(string.Empty);
            Twilio_CallBack_1st_Port = m_INIStore[c_Twilio_CallBack_1st_Port].GetIntSingleValue(443);
            Twilio_CallBack_2nd_FQDN = m_INIStore[c_Twilio_CallBack_2nd_FQDN].GetStringSingleValue(string.Empty);
            Twilio_CallBack_2nd_Port = m_INIStore[c_Twilio_CallBack_2nd_Port].GetIntSingleValue(443);
            // The callback URI templates keep %OwnerCD%, %NodeCD% and similar tokens unexpanded.
            Twilio_CallBack_Notification_URI = m_INIStore[c_Twilio_CallBack_Notification_URI].GetStringSingleValue("/TCAPI/2017-06-01/Notification/%OwnerCD%/%NodeCD%/%NotificationType%/%NotificationCD%/%NotificationID%");
            // Falls back to the first notification URI read on the previous line, so it must stay
            // after that line. An unset second URI mirrors whatever the first one resolved to,
            // including a configured value.
            Twilio_CallBack_2nd_Notification_URI = m_INIStore[c_Twilio_CallBack_2nd_Notification_URI].GetStringSingleValue(this.Twilio_CallBack_Notification_URI);
            Twilio_CallBack_PhoneEntry_URI = m_INIStore[c_Twilio_CallBack_PhoneEntry_URI].GetStringSingleValue("/TCAPI/2017-06-01/PhoneEntry/%OwnerCD%/%UserID%/0");
            // Minimum and maximum pairs are loaded independently. With the fallbacks, the call
            // timeout spans 10 to 120 seconds, the interval 10 to 60 minutes, retries 0 to 10 and
            // the retry interval 0 to 15 minutes.
            Twilio_CallTimeoutSeconds_Minimum = m_INIStore[c_Twilio_CallTimeoutSeconds_Minimum].GetIntSingleValue(10);
            Twilio_CallTimeoutSeconds_Maximum = m_INIStore[c_Twilio_CallTimeoutSeconds_Maximum].GetIntSingleValue(120);
            Phone_IntervalMinutes_Minimum = m_INIStore[c_Phone_IntervalMinutes_Minimum].GetIntSingleValue(10);
            Phone_IntervalMinutes_Maximum = m_INIStore[c_Phone_IntervalMinutes_Maximum].GetIntSingleValue(60);
            Phone_RetryCount_Minimum = m_INIStore[c_Phone_RetryCount_Minimum].GetIntSingleValue(0);
            Phone_RetryCount_Maximum = m_INIStore[c_Phone_RetryCount_Maximum].GetIntSingleValue(10);
            Phone_RetryIntervalMinutes_Minimum = m_INIStore[c_Phone_RetryIntervalMinutes_Minimum].GetIntSingleValue(0);
            Phone_RetryIntervalMinutes_Maximum = m_INIStore[c_Phone_RetryIntervalMinutes_Maximum].GetIntSingleValue(15);
            // The notification cap is 20 and incident records are held 60 days when unset.
            Phone_Notification_Maximum = m_INIStore[c_Phone_Notification_Maximum].GetIntSingleValue(20);
            Phone_IncidentHoldingTimeDays = m_INIStore[c_Phone_IncidentHoldingTimeDays].GetIntSingleValue(60);
            // Status timeouts in seconds: 120 queued, 240 ringing and 300 in progress by default.
            this.Phone_StatusTimeoutSeconds_Queued = this.m_INIStore[c_Phone_StatusTimeoutSeconds_Queued].GetIntSingleValue(120);
            this.Phone_StatusTimeoutSeconds_Ringing = this.m_INIStore[c_Phone_StatusTimeoutSeconds_Ringing].GetIntSingleValue(240);
            this.Phone_StatusTimeoutSeconds_InProgress = this.m_INIStore[c_Phone_StatusTimeoutSeconds_InProgress].GetIntSingleValue(300);

            // Each list first reads its main key and falls back to the second, differently spelled
            // key only when the first has no entries.
            this.AllowedCountryCodes_Japan = doGetCounteryCodes(c_AllowedCountryCodes_Japan, "AllowdCountryCodes_Japan");
            this.AllowedCountryCodes_Other = doGetCounteryCodes(c_AllowedCountryCodes_Other, "AllowdCountryCodes_Other");
            this.NotAllowedCountryCodes = doGetCounteryCodes(c_NotAllowedCountryCodes, "NotAllowdCountryCodes");
        }

        /// <summary>
        /// 国別コードのリストを返す
        /// </summary>
        private string[] doGetCounteryCodes(string inKeyword, string inKeywordSub)
        {
            // Only an empty main list triggers the fallback. A main list with any entries hides
            // the alternative key completely.
            string[] loStrings = m_INIStore[inKeyword].Params;
            if (loStrings.Length == 0)
            {
                loStrings = m_INIStore[inKeywordSub].Params;
            }

            List<string> loResults = new List<string>();

            foreach (string lsString in loStrings)
            {
                // Each entry is parsed as a CSV line. Only its first field is used and a plus sign
                // is prefixed, so an entry whose first field is 44 becomes +44.
                CSV loCSV = new CSV(lsString, CSV.StringStyle.NeedQuotation | CSV.StringStyle.Double);

                // Lines that parse to no fields are skipped rather than producing a bare plus
                // sign.
                if (loCSV.Items.Length != 0)
                {
                    loResults.Add("+" + loCSV[0]);
                }
            }

            // With neither key set the result is an empty array, which matches no phone number.
            return loResults.ToArray();
        }

        /// <summary>
        /// Classifies a number by its country prefix against the three lists loaded by
        /// doLoadTwilio.
        /// </summary>
        public PhoneCheckResultCode_Price CheckPhoneNumber(string inPhoneNumber)
        {
            // Order matters: a number whose prefix is listed in NotAllowedCountryCodes is rejected
            // even if it also appears in an allowed list.
            if (doContainsCountryCodes(this.NotAllowedCountryCodes, inPhoneNumber) == true)
            {
                return PhoneCheckResultCode_Price.Error;
            }

            // The Other list is tested before the Japan list, so a prefix present in both yields
            // Other.
            if (doContainsCountryCodes(this.AllowedCountryCodes_Other, inPhoneNumber) == true)
            {
                return PhoneCheckResultCode_Price.Other;
            }

            if (doContainsCountryCodes(this.AllowedCountryCodes_Japan, inPhoneNumber) == true)
            {
                return PhoneCheckResultCode_Price.Japan;
            }

            // A number matching no list is treated the same as a denied one.
            return PhoneCheckResultCode_Price.Error;
        }

        private bool doContainsCountryCodes(string[] inCountryCodes, string inPhoneNumber)
        {
            // A plain prefix test with StartsWith, so the number must already begin with the plus
            // sign and the country digits; +4420… matches +44. It also matches any longer code
            // that starts with the same digits. A null number throws as soon as the list has an
            // entry.
            foreach (string lsCountryCode in inCountryCodes)
            {
                if (inPhoneNumber.StartsWith(lsCountryCode) ==  true)
                    return true;
            }

            return false;
        }
        
        private string doGetStringSingleValue(string inKeyword, string inDefault)
        {
            // Reads the single value with inDefault as the fallback, then runs the result through
            // INIResource.ReplaceResourceString, so stored and fallback text are both replaced.
            return INIResource.ReplaceResourceString(m_INIStore[inKeyword].GetStringSingleValue(inDefault));
        }

        private string doGetStringMultiLineValue(string inKeyword, string inDefault)
        {
            // Multi-line counterpart of doGetStringSingleValue, with the same replacement step
            // applied to the result.
            return INIResource.ReplaceResourceString(m_INIStore[inKeyword].GetStringMultiLineValue(inDefault));
        }



        #endregion Linkage(Twilio)

        #region User(Phone) System

        private const string c_AutomaticPhoneMail_Enable = "AutomaticPhoneMail_Enable";
        private const string c_AutomaticPhoneMail_From = "AutomaticPhoneMail_From";
        private const string c_AutomaticPhoneMail_Tos = "AutomaticPhoneMail_Tos";
        private const string c_AutomaticPhoneMail_CCs = "AutomaticPhoneMail_CCs";
        private const string c_AutomaticPhoneMail_BCCs = "AutomaticPhoneMail_BCCs";
        private const string c_AutomaticPhoneMail_AttachFileName = "AutomaticPhoneMail_AttachFileName";

        /// <summary> 自動送信機能の有効化フラグ </summary>
        public bool AutomaticPhoneMail_Enable
        {
            get;
            private set;
        }

        /// <summary> 自動送信メールの発信元情報 </summary>
        public string AutomaticPhoneMail_From
        {
            get;
            private set;
        }

        /// <summary> 自動送信メールの宛先 </summary>
        public string[] AutomaticPhoneMail_Tos
        {
            get;
            private set;
        }

        /// <summary> 自動送信メールの CC </summary>
        public string[] AutomaticPhoneMail_CCs
        {
            get;
            private set;
        }

        /// <summary> 自動送信メールの BCC </summary>
        public string[] AutomaticPhoneMail_BCCs
        {
            get;
            private set;
        }
        /// <summary> 自動送信メールの添付ファイルファイル名 </summary>
        public string AutomaticPhoneMail_AttachFileName
        {
            get;
            private set;
        }

        private const string c_ManualPhoneMail_Enable = "ManualPhoneMail_Enable";
        private const string c_ManualPhoneMail_From = "ManualPhoneMail_From";
        private const string c_ManualPhoneMail_Tos = "ManualPhoneMail_Tos";
        private const string c_ManualPhoneMail_CCs = "ManualPhoneMail_CCs";
        private const string c_ManualPhoneMail_BCCs = "ManualPhoneMail_BCCs";
        private const string c_ManualPhoneMail_AttachFileName = "ManualPhoneMail_AttachFileName";

        /// <summary> 手動送信機能の有効化フラグ </summary>
        public bool ManualPhoneMail_Enable
        {
            get;
            private set;
        }

        /// <summary> 手動送信メールの発信元情報 </summary>
        public string ManualPhoneMail_From
        {
            get;
            private set;
        }

        /// <summary> 手動送信メールの宛先 </summary>
        public string[] ManualPhoneMail_Tos
        {
            get;
            private set;
        }

        /// <summary> 手動送信メールの CC </summary>
        public string[] ManualPhoneMail_CCs
        {
            get;
            private set;
        }

        /// <summary> 手動送信メールの BCC </summary>
        public string[] ManualPhoneMail_BCCs
        {
            get;
            private set;
        }

        /// <summary> 手動送信メールの添付ファイルファイル名 </summary>
        public string ManualPhoneMail_AttachFileName
        {
            get;
            private set;
        }

        private void doLoadManualPhone()
        {
            // Both the automatic and manual phone-list mails fall back to disabled, with an empty
            // sender and the same attachment file name.
            AutomaticPhoneMail_Enable = m_INIStore[c_AutomaticPhoneMail_Enable].GetBoolSingleValue(false);
            AutomaticPhoneMail_From = m_INIStore[c_AutomaticPhoneMail_From].GetStringSingleValue(string.Empty);
            // Recipient lists are the store's parameter lines taken as they are, so an unset key
            // gives whatever parameter list the store returns for it.
            AutomaticPhoneMail_Tos = m_INIStore[c_AutomaticPhoneMail_Tos].Params;
            AutomaticPhoneMail_CCs = m_INIStore[c_AutomaticPhoneMail_CCs].Params;
            AutomaticPhoneMail_BCCs = m_INIStore[c_AutomaticPhoneMail_BCCs].Params;
            AutomaticPhoneMail_AttachFileName = m_INIStore[c_AutomaticPhoneMail_AttachFileName].GetStringSingleValue("PhoneNumberList.csv");
            ManualPhoneMail_Enable = m_INIStore[c_ManualPhoneMail_Enable].GetBoolSingleValue(false);
            ManualPhoneMail_From = m_INIStore[c_ManualPhoneMail_From].GetStringSingleValue(string.Empty);
            ManualPhoneMail_Tos = m_INIStore[c_ManualPhoneMail_Tos].Params;
            ManualPhoneMail_CCs = m_INIStore[c_ManualPhoneMail_CCs].Params;
            ManualPhoneMail_BCCs = m_INIStore[c_ManualPhoneMail_BCCs].Params;
            ManualPhoneMail_AttachFileName = m_INIStore[c_ManualPhoneMail_AttachFileName].GetStringSingleValue("PhoneNumberList.csv");
        }
        #endregion User(Phone) System

        #region Statistics

        private const string c_Statistics_J01T_HoldingTimeDays = "Statistics_J01T_HoldingTimeDays";

        /// <summary> ノードイベント統計の差分である通知数保有日数 </summary>
        public int Statistics_J01T_HoldingTimeDays
        {
            get;
            private set;
        }

        private void doLoadStatistics()
        {

            // Notification-count statistics are kept 11 days when unset.
            Statistics_J01T_HoldingTimeDays = m_INIStore[c_Statistics_J01T_HoldingTimeDays].GetIntSingleValue(11);
        }



        #endregion Statistics

        #region DBClean

        private const string c_DBClean_1stStartTimeHHMM = "DBClean_1stStartTimeHHMM";

        /// <summary>DBクリーン処理の開始時刻（HHMM）</summary>
        public string DBClean_1stStartTimeHHMM
        {
            get;
            private set;
        }


        private void doLoadDBClean()
        {
            // The start time is kept as HHMM text. It is not parsed or validated here, so a
            // malformed value surfaces only where it is used.
            DBClean_1stStartTimeHHMM = m_INIStore[c_DBClean_1stStartTimeHHMM].GetStringSingleValue("0015");
        }



        #endregion DBClean

        #region MultiOwner

        private const string c_MultiOwner_CacheTimeSeconds = "MultiOwner_CacheTimeSeconds";

        /// <summary>WAパラメータをキャッシュしておく時間</summary>
        public int MultiOwner_CacheTimeSeconds
        {
            get;
            private set;
        }

        private void doLoadMultiOwner()
        {
            // The cache time is in seconds; the fallback of 300 is five minutes.
            MultiOwner_CacheTimeSeconds = m_INIStore[c_MultiOwner_CacheTimeSeconds].GetIntSingleValue(300);
        }

        #endregion MultiOwner

        #region WebHook

        private const string c_WebHook_RelayPoint_CloudWatch = "WebHook_RelayPoint_CloudWatch";
        private const string c_WebHook_RelayPoint_EMail = "WebHook_RelayPoint_EMail";
        private const string c_WebHook_Subject = "WebHook_Subject";

        /// <summary>
        /// CloudWatch通知の送信先
        /// </summary>
        public string WebHook_RelayPoint_CloudWatch
        {
            get;
            private set;
        }

        /// <summary>
        /// EMail通知の送信先
        /// </summary>
        public string WebHook_RelayPoint_EMail
        {
            get;
            private set;
        }

        /// <summary>
        /// Subject
        /// </summary>
        public string WebHook_Subject
        {
            get;
            private set;
        }

        private void doLoadWebHook()
        {
            // The relay templates keep %OwnerCD% and %Token% tokens, stored unexpanded.
            WebHook_RelayPoint_CloudWatch = m_INIStore[c_WebHook_RelayPoint_CloudWatch].GetStringSingleValue("https://api.service.example/hookapi/2018-05-01/Owners/%OwnerCD%/CloudWatch?token=%Token%");
            WebHook_RelayPoint_EMail = m_INIStore[c_WebHook_RelayPoint_EMail].GetStringSingleValue("%Token%@mailhook.service.example");
            // The subject template combines hook type, notification fields, codes and the original
            // subject through %...% tokens.
            WebHook_Subject = m_INIStore[c_WebHook_Subject].GetStringSingleValue("【%HookType% Notification %NotificationType%】 %NotificationCD% %OwnerCD% %NodeCD% %Subject%");
        }

        #endregion WebHook

        #region Slack

        private const string c_Slack_Enable = "Slack_Enable";
        private const string c_Slack_fallback = "Slack_fallback";
        private const string c_Slack_color = "Slack_color";
        private const string c_Slack_pretext = "Slack_pretext";
        private const string c_Slack_author_name = "Slack_author_name";
        private const string c_Slack_author_link = "Slack_author_link";
        private const string c_Slack_author_icon = "Slack_author_icon";
        private const string c_Slack_title = "Slack_title";
        private const string c_Slack_title_link = "Slack_title_link";
        private const string c_Slack_text = "Slack_text";
        private const string c_Slack_footer = "Slack_footer";
        private const string c_Slack_footer_icon = "Slack_footer_icon";
        private const string c_Slack_ts = "Slack_ts";
        private const string c_Slack_Channel_Pattern = "Slack_Channel_Pattern";
        private const string c_Slack_UserToken_Pattern = "Slack_UserToken_Pattern";
        private const string c_Slack_BotToken_Pattern = "Slack_BotToken_Pattern";
        /// <summary>
        /// Slack_Enable
        /// </summary>
        public bool Slack_Enable
        {
            get;
            private set;
        }
        /// <summary>
        /// Slack_fallback
        /// </summary>
        public string Slack_fallback
        {
            get;
            private set;
        }
        /// <summary>
        /// Slack_color
        /// </summary>
        public string Slack_color
        {
            get;
            private set;
        }
        /// <summary>
        /// Slack_pretext
        /// </summary>
        public string Slack_pretext
        {
            get;
            private set;
        }
        /// <summary>
        /// Slack_author_name
        /// </summary>
        public string Slack_author_name
        {
            get;
            private set;
        }
        /// <summary>
        /// Slack_author_link
        /// </summary>
        public string Slack_author_link
        {
            get;
            private set;
        }
        /// <summary>
        /// Slack_author_icon
        /// </summary>
        public string Slack_author_icon
        {
            get;
            private set;
        }
        /// <summary>
        /// Slack_title
        /// </summary>
        public string Slack_title
        {
            get;
            private set;
        }
        /// <summary>
        /// Slack_title_link
        /// </summary>
        public string Slack_title_link
        {
            get;
            private set;
        }
        /// <summary>
        /// Slack_text
        /// </summary>
        public string Slack_text
        {
            get;
            private set;
        }
        /// <summary>
        /// Slack_footer
        /// </summary> 
        public string Slack_footer
        {
            get;
            private set;
        }
        /// <summary>
        /// Slack_footer_icon
        /// </summary>
        public string Slack_footer_icon
        {
            get;
            private set;
        }
        /// <summary>
        /// Slack_ts
        /// </summary>
        public bool Slack_ts
        {
            get;
            private set;
        }

        public string Slack_Channel_Pattern
        {
            get;
            private set;
        }

        public string Slack_UserToken_Pattern
        {
            get;
            private set;
        }

        public string Slack_BotToken_Pattern
        {
            get;
            private set;
        }

        private void doLoadSlack()
        {
            // Slack is enabled by default. Several attachment fields are templates keeping
            // %OwnerCD%, %OwnerName%, %Subject% and %Body% tokens unexpanded.
            Slack_Enable = m_INIStore[c_Slack_Enable].GetBoolSingleValue(true);
            Slack_fallback = m_INIStore[c_Slack_fallback].GetStringSingleValue("App Bridge Notification Occurred");
            Slack_color = m_INIStore[c_Slack_color].GetStringSingleValue("danger");
            Slack_pretext = m_INIStore[c_Slack_pretext].GetStringSingleValue(string.Empty);
            Slack_author_name = m_INIStore[c_Slack_author_name].GetStringSingleValue("%OwnerCD% %OwnerName%");
            Slack_author_link = m_INIStore[c_Slack_author_link].GetStringSingleValue(string.Empty);
            Slack_author_icon = m_INIStore[c_Slack_author_icon].GetStringSingleValue(string.Empty);
            Slack_title = m_INIStore[c_Slack_title].GetStringSingleValue("%Subject%");
            Slack_title_link = m_INIStore[c_Slack_title_link].GetStringSingleValue("https://portal.service.example/");
            Slack_text = m_INIStore[c_Slack_text].GetStringSingleValue("%Body%");
            Slack_footer = m_INIStore[c_Slack_footer].GetStringSingleValue("Send by App Bridge Monitor");
            Slack_footer_icon = m_INIStore[c_Slack_footer_icon].GetStringSingleValue("https://portal.service.example/BCLTop/ucs.ico");
            // Slack_ts is a flag rather than a timestamp value, and falls back to true.
            Slack_ts = m_INIStore[c_Slack_ts].GetBoolSingleValue(true);
            // The three patterns are regular expression texts, stored here but not compiled. The
            // channel fallback accepts any 1 to 50 characters. The token fallbacks require a fixed
            // prefix followed by hyphen-separated lowercase alphanumeric groups of 1 to 50
            // characters, four for user tokens and three for bot tokens.
            Slack_Channel_Pattern = m_INIStore[c_Slack_Channel_Pattern].GetStringSingleValue(@"^.{1,50}$");
            Slack_UserToken_Pattern = m_INIStore[c_Slack_UserToken_Pattern].GetStringSingleValue(@"^xoxp-[a-z0-9]{1,50}-[a-z0-9]{1,50}-[a-z0-9]{1,50}-[a-z0-9]{1,50}$");
            Slack_BotToken_Pattern = m_INIStore[c_Slack_BotToken_Pattern].GetStringSingleValue(@"^xoxb-[a-z0-9]{1,50}-[a-z0-9]{1,50}-[a-z0-9]{1,50}$");
        }
        #endregion Slack

        #region Teams

        private const string c_Teams_Enable = "Teams_Enable";
        private const string c_Teams_Pattern = "Teams_Pattern";
        private const string c_Teams_Interval_Seconds = "Teams_Interval_Seconds";
        private const string c_Teams_429_Interval_Seconds = "Teams_429_Interval_Seconds";
        private const string c_Teams_Link_Prefix = "Teams_Link_Prefix";
        private const string c_Teams_Maximum_Display_Count = "Teams_Maximum_Display_Count";
        private const string c_Teams_Title = "Teams_Title";
        private const string c_Teams_Title_Template = "Teams_Title_Template";
        private const string c_Teams_Message1 = "Teams_Message1";
        private const string c_Teams_Message2 = "Teams_Message2";
        /// <summary>
        /// 送信可否
        /// </summary>
        public bool Teams_Enable
        {
            get;
            private set;
        }
        /// <summary>
        /// URIパターン
        /// </summary>
        public string Teams_Pattern
        {
            get;
            private set;
        }
        /// <summary>
        /// 送信間隔（秒）
        /// </summary>
        public int Teams_Interval_Seconds
        {
            get;
            private set;
        }
        /// <summary>
        /// 429送信間隔（秒）
        /// </summary>
        public int Teams_429_Interval_Seconds
        {
            get;
            private set;
        }
        /// <summary>
        /// リンクのPrefix
        /// </summary>
        public string Teams_Link_Prefix
        {
            get;
            private set;
        }
        /// <summary>
        /// 最大表示数
        /// </summary>
        public int Teams_Maximum_Display_Count
        {
            get;
            private set;
        }
        /// <summary>
        /// Title
        /// </summary>
        public string Teams_Title
        {
            get;
            private set;
        }
        /// <summary>
        /// Title作成Template
        /// </summary>
        public string Teams_Title_Template
        {
            get;
            private set;
        }
        /// <summary>
        /// メッセージ
        /// </summary>
        public string Teams_Message1
        {
            get;
            private set;
        }
        /// <summary>
        /// メッセージ
        /// </summary>
        public string Teams_Message2
        {
            get;
            private set;
        }

        private void doLoadTeams()
        {
            Teams_Enable = m_INIStore[c_Teams_Enable].GetBoolSingleValue(true);
            // The URI pattern is a regular expression anchored only at the start, so any URL that
            // begins with one of the accepted prefixes matches whatever follows it.
            Teams_Pattern = m_INIStore[c_Teams_Pattern].GetStringSingleValue(@"^(https://outlook\.office\.com/webhook/|https://.*\.webhook\.office\.com/webhookb2/)");
            Teams_Interval_Seconds = m_INIStore[c_Teams_Interval_Seconds].GetIntSingleValue(10);
            // Teams_429_Interval_Seconds falls back to 120, twelve times the normal 10-second
            // interval read just above.
            Teams_429_Interval_Seconds = m_INIStore[c_Teams_429_Interval_Seconds].GetIntSingleValue(120);
            Teams_Link_Prefix = m_INIStore[c_Teams_Link_Prefix].GetStringSingleValue("https://portal.service.example");
            // Up to 10 entries are listed by default, the same figure the Message2 text refers to
            // through its placeholders.
            Teams_Maximum_Display_Count = m_INIStore[c_Teams_Maximum_Display_Count].GetIntSingleValue(10);
            Teams_Title = m_INIStore[c_Teams_Title].GetStringSingleValue("App Bridge Notifications Summary");
            // The title template is a composite format string using indexes 0, 1, 3 and 4.
            // Whatever formats it must pass at least five arguments, or string.Format throws
            // FormatException.
            Teams_Title_Template = m_INIStore[c_Teams_Title_Template].GetStringSingleValue("{0}. [{3}]({4}){1}");
            Teams_Message1 = m_INIStore[c_Teams_Message1].GetStringSingleValue("複数の通知メッセージを検知したため、件名のみを表示しています");
            // Message2 uses {0}, {1} and {2}, so its formatter needs three arguments; Message1 has
            // no placeholders.
            Teams_Message2 = m_INIStore[c_Teams_Message2].GetStringSingleValue("最大示数を超過する通知メッセージを検知したため、先頭の {1} 件を表示しています{0}検知されたメッセージ数は {2} 件です");
        }
        #endregion Teams

        #region Counter

        private const string c_Counter_SkipCommandCreateMessage = "Counter_SkipCommandCreateMessage";

        /// <summary>受信コマンドをスキップした際のメッセージを作るか</summary>
        public bool Counter_SkipCommandCreateMessage
        {
            get;
            private set;
        }

        private void doLoadCounter()
        {
            // Falls back to false, so no message is created for a skipped command unless the key
            // is set.
            this.Counter_SkipCommandCreateMessage = this.m_INIStore[c_Counter_SkipCommandCreateMessage].GetBoolSingleValue(false);
        }
        #endregion Counter

        #region Another

        private const string c_Another_DNS_Enable = "Another_DNS_Enable";
        private const string c_Another_DNS_Error_RetryCount = "Another_DNS_Error_RetryCount";
        private const string c_Another_DNS_Error_RetryIntervalMilliseconds = "Another_DNS_Error_RetryIntervalMilliseconds";

        /// <summary>
        /// DNSフォールバック有効化
        /// </summary>
        public bool Another_DNS_Enable
        {
            get;
            private set;
        }

        /// <summary>
        /// DNS解決エラー時リトライ回数
        /// </summary>
        public int Another_DNS_Error_RetryCount
        {
            get;
            private set;
        }

        /// <summary>
        /// DNS解決エラー時リトライ間隔（ミリ秒）
        /// </summary>
        public int Another_DNS_Error_RetryIntervalMilliseconds
        {
            get;
            private set;
        }
        private void doLoadAnother()
        {
            // DNS fallback is off by default. With the fallbacks, 5 retries 100 ms apart give 500
            // ms of configured waiting.
            this.Another_DNS_Enable = this.m_INIStore[c_Another_DNS_Enable].GetBoolSingleValue(false);
            this.Another_DNS_Error_RetryCount = this.m_INIStore[c_Another_DNS_Error_RetryCount].GetIntSingleValue(5);
            this.Another_DNS_Error_RetryIntervalMilliseconds = this.m_INIStore[c_Another_DNS_Error_RetryIntervalMilliseconds].GetIntSingleValue(100);
        }
        #endregion Another

        #region ResponseWatch

        private const string c_ResponseWatch_DNSRecoveryType = "ResponseWatch_DNSRecoveryType";
        private const string c_ResponseWatch_HttpAutoRedirectType = "ResponseWatch_HttpAutoRedirectType";
        private const string c_ResponseWatch_HttpMaximumAutoRedirections = "ResponseWatch_HttpMaximumAutoRedirections";
        /// <summary>
        /// 応答監視DNS監視有効化
        /// </summary>
        public DNSRecoveryTypeCode ResponseWatch_DNSRecoveryType
        {
            get;
            private set;
        }
        /// <summary>
        /// リダイレクト監視有効化
        /// </summary>
        public HttpAutoRedirectTypeCode ResponseWatch_HttpAutoRedirectType
        {
            get;
            private set;
        }
        /// <summary>
        /// 最大リダイレクト回数
        /// </summary>
        public int ResponseWatch_HttpMaximumAutoRedirections
        {
            get;
            private set;
        }
        private void doLoadResponseWatch()
        {
            // Both type settings are integers cast to their enums without checking, falling back
            // to the Use members. The redirect cap falls back to 50.
            this.ResponseWatch_DNSRecoveryType = (DNSRecoveryTypeCode)this.m_INIStore[c_ResponseWatch_DNSRecoveryType].GetIntSingleValue((int)DNSRecoveryTypeCode.Use);
            this.ResponseWatch_HttpAutoRedirectType = (HttpAutoRedirectTypeCode)this.m_INIStore[c_ResponseWatch_HttpAutoRedirectType].GetIntSingleValue((int)HttpAutoRedirectTypeCode.Use);
            this.ResponseWatch_HttpMaximumAutoRedirections = this.m_INIStore[c_ResponseWatch_HttpMaximumAutoRedirections].GetIntSingleValue(50);
        }

        #endregion ResponseWatch
    }
}
