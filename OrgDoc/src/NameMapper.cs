/*
 * Strips leading and trailing dots from a name, lowercases it, and looks it up in a static table
 * of string pairs. The table is filled once, on first use, with keys and values that all come from
 * ResourceStrings.aix. Translate is the only entry point, and it calls EnsureMap before every
 * read, so the table always exists before it is queried. When no entry matches, the normalized
 * name goes into a fallback format string, also taken from ResourceStrings.aix, and that text is
 * returned. Because indexer writes replace earlier ones, each key ends with the value from the
 * last assignment to it in EnsureMap.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// All state is held in the static map field, so every caller in the process shares one table once
/// it has been built.
/// </summary>
sealed class NameMapper {
    /// <summary>
    /// Null until the first Translate call, when EnsureMap puts the filled dictionary here. It uses
    /// the default ordinal, case-sensitive string comparer, so a lookup hits only when the
    /// normalized text is exactly equal to a stored key.
    /// </summary>
    private static Dictionary<string, string> map = null;

    /// <summary>
    /// Returns either the table value for the normalized name or, when the table has no such key,
    /// the fallback format applied to that normalized key. Callers cannot tell from the result
    /// alone which of the two paths produced it.
    /// </summary>
    public static string Translate(string name) {
        // Has to run before map is read. After the first call it finds map non-null and returns
        // without doing anything.
        EnsureMap();
        // Trim('.') removes dots only at the two ends and keeps interior dots, so "..Ab.Cd."
        // becomes "ab.cd" after ToLowerInvariant. A name made only of dots becomes the empty
        // string and is looked up like any other key. A null name throws NullReferenceException
        // here, before any lookup. The invariant lowering gives the same key whatever the current
        // culture is.
        var key = name.Trim('.').ToLowerInvariant();

        // The ContainsKey check guards the indexer read below, which would throw
        // KeyNotFoundException for a missing key. Because the comparison is ordinal and
        // case-sensitive, only entries whose key is exactly this lowercased, dot-trimmed text can
        // match.
        if (map.ContainsKey(key))
            return map[key];

        // The fallback receives the normalized key, not the caller's original string, as its only
        // format argument. Inputs such as "..Foo" and "foo" therefore produce identical fallback
        // text.
        return string.Format(ResourceStrings.aix(152893309), key);
    }

    /// <summary>
    /// Fills the table with a single run of indexer writes. The indexer adds a key that is not yet
    /// present and overwrites one that is. A key written several times keeps only its last value,
    /// and rewriting a key with the same value leaves it unchanged. Before editing an entry, find
    /// the last write for that key, because that write is the one that takes effect.
    /// </summary>
    private static void EnsureMap() {
        // This null check is the only thing that keeps the fill from running on every Translate
        // call. Once map is non-null, the whole block is skipped.
        if (null == map) {
            // The empty dictionary is stored in the shared field first, and the writes below fill
            // it in place through that field.
            map = new Dictionary<string, string>();
            // Each entry pairs a key string from ResourceStrings.aix with a value string from the
            // same source. Many different keys share one value, for example those given the
            // aix(152890169) or aix(152892944) strings, so the mapping is many-to-one and a result
            // cannot be traced back to a single name. The aix(152893075) key is written again near
            // the middle of the table with this same value.
            map[ResourceStrings.aix(152893075)] = ResourceStrings.aix(152893085);
            map[ResourceStrings.aix(152893107)] = ResourceStrings.aix(152893117);
            map[ResourceStrings.aix(152893149)] = ResourceStrings.aix(152893127);
            // The aix(152893156) key starts with the aix(152892944) value. Three later writes
            // replace it with 152888261, then 152888314, and finally 152888093, so lookups of this
            // key return the aix(152888093) string.
            map[ResourceStrings.aix(152893156)] = ResourceStrings.aix(152892944);
            map[ResourceStrings.aix(152892977)] = ResourceStrings.aix(152892984);
            map[ResourceStrings.aix(152893015)] = ResourceStrings.aix(152892997);
            map[ResourceStrings.aix(152893026)] = ResourceStrings.aix(152893036);
            // The aix(152889732) key is later set to 152885270 and then straight back to
            // 152889743. Its final value therefore equals this one, and a change made only here
            // would be overwritten by that last write.
            map[ResourceStrings.aix(152889732)] = ResourceStrings.aix(152889743);
            map[ResourceStrings.aix(152889766)] = ResourceStrings.aix(152889808);
            map[ResourceStrings.aix(152889848)] = ResourceStrings.aix(152889826);
            map[ResourceStrings.aix(152889606)] = ResourceStrings.aix(152889653);
            // The aix(152889645) key shares the 152889653 value with the key above at this point.
            // Two writes near the end of the table set it to 152877492 and then 152885270, and
            // 152885270 is what lookups finally return.
            map[ResourceStrings.aix(152889645)] = ResourceStrings.aix(152889653);
            map[ResourceStrings.aix(152889687)] = ResourceStrings.aix(152889665);
            // Close to the end of the table, the aix(152889721) key is set to 152885270, then
            // 152875097, then back to 152889699. It ends with the same value it gets here.
            map[ResourceStrings.aix(152889721)] = ResourceStrings.aix(152889699);
            // The aix(152889497) key is later rewritten four times in a row, ending at 152884576.
            // The 152889475 value set here does not survive the fill.
            map[ResourceStrings.aix(152889497)] = ResourceStrings.aix(152889475);
            // The aix(152889522) key is overwritten later with 152883441, and that is the value
            // Translate returns for it.
            map[ResourceStrings.aix(152889522)] = ResourceStrings.aix(152889532);
            map[ResourceStrings.aix(152889554)] = ResourceStrings.aix(152889564);
            map[ResourceStrings.aix(152889587)] = ResourceStrings.aix(152889597);
            map[ResourceStrings.aix(152889360)] = ResourceStrings.aix(152889370);
            // The aix(152889392) key is later set to 152878404 and then back to 152889402, so it
            // ends with the value written here.
            map[ResourceStrings.aix(152889392)] = ResourceStrings.aix(152889402);
            map[ResourceStrings.aix(152893494)] = ResourceStrings.aix(152889388);
            map[ResourceStrings.aix(152893452)] = ResourceStrings.aix(152889436);
            // The aix(152889420) key is written again near the end with this same 152889462 value,
            // then with 152878846, then with 152878608. Its final value is 152878608.
            map[ResourceStrings.aix(152889420)] = ResourceStrings.aix(152889462);
            // The aix(152889452) key is written again with 152890262 and then with 152875222,
            // which is the value it finally holds.
            map[ResourceStrings.aix(152889452)] = ResourceStrings.aix(152890262);
            // The aix(152890252) key is later set to 152875030 and immediately back to 152890294,
            // so it ends with this value.
            map[ResourceStrings.aix(152890252)] = ResourceStrings.aix(152890294);
            // The aix(152890320) key is later set to 152887923 and then back to 152890330, so its
            // final value is the one written here.
            map[ResourceStrings.aix(152890320)] = ResourceStrings.aix(152890330);
            map[ResourceStrings.aix(152890315)] = ResourceStrings.aix(152890356);
            map[ResourceStrings.aix(152890340)] = ResourceStrings.aix(152890356);
            // The aix(152890350) key is replaced later with 152887156, its final value.
            map[ResourceStrings.aix(152890350)] = ResourceStrings.aix(152890137);
            // These seven keys all receive the aix(152890169) value, and some of them change
            // later. The 152890152 and 152890192 keys end with 152887648. The 152890225 key is set
            // to 152877468 for one write and then back to 152890169. The 152890180, 152890202 and
            // 152890234 keys are each written again with the same value.
            map[ResourceStrings.aix(152890127)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152890152)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152890192)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152890202)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152890180)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152890225)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152890234)] = ResourceStrings.aix(152890169);
            // The 152890212 and 152890015 keys share the 152890222 value. The 152890015 key is
            // later set to 152875389 and then back, so both keys keep 152890222.
            map[ResourceStrings.aix(152890212)] = ResourceStrings.aix(152890222);
            map[ResourceStrings.aix(152890015)] = ResourceStrings.aix(152890222);
            // The 152890021 key is later set to 152889475 and then back to 152890034, so both keys
            // here end with the 152890034 value.
            map[ResourceStrings.aix(152889993)] = ResourceStrings.aix(152890034);
            map[ResourceStrings.aix(152890021)] = ResourceStrings.aix(152890034);
            // Both keys here end with the 152890073 value. Each is written again further down with
            // that same value, and the 152884532 key is also given it.
            map[ResourceStrings.aix(152890031)] = ResourceStrings.aix(152890073);
            map[ResourceStrings.aix(152890063)] = ResourceStrings.aix(152890073);
            // The aix(152890102) key is later rewritten four times in a row: 152891050, 152891084,
            // 152891132, and finally 152890080, the value set here. None of the three intermediate
            // values reaches Translate.
            map[ResourceStrings.aix(152890102)] = ResourceStrings.aix(152890080);
            map[ResourceStrings.aix(152889878)] = ResourceStrings.aix(152889856);
            // The aix(152889911) key starts with the 152889856 value it shares with 152889878.
            // Later writes set it to 152891207, back to 152889856, and then to 152891234, which is
            // its final value. The 152889878 key keeps 152889856.
            map[ResourceStrings.aix(152889911)] = ResourceStrings.aix(152889856);
            map[ResourceStrings.aix(152889889)] = ResourceStrings.aix(152889899);
            // The aix(152889950) key is overwritten later with 152887613, the same value the
            // 152887603 key receives.
            map[ResourceStrings.aix(152889950)] = ResourceStrings.aix(152889928);
            map[ResourceStrings.aix(152889955)] = ResourceStrings.aix(152889965);
            map[ResourceStrings.aix(152890805)] = ResourceStrings.aix(152889965);
            // Four keys end with the aix(152890797) value: the two here and 152883129 and
            // 152883107, which are written further down.
            map[ResourceStrings.aix(152890787)] = ResourceStrings.aix(152890797);
            map[ResourceStrings.aix(152890816)] = ResourceStrings.aix(152890797);
            // From here on, many keys receive the aix(152892944) value. It is also the starting
            // value of the 152893156 key, which is replaced later.
            map[ResourceStrings.aix(152890829)] = ResourceStrings.aix(152892944);
            map[ResourceStrings.aix(152890869)] = ResourceStrings.aix(152890879);
            map[ResourceStrings.aix(152890624)] = ResourceStrings.aix(152890634);
            map[ResourceStrings.aix(152890671)] = ResourceStrings.aix(152890713);
            map[ResourceStrings.aix(152890746)] = ResourceStrings.aix(152890724);
            map[ResourceStrings.aix(152890521)] = ResourceStrings.aix(152890356);
            map[ResourceStrings.aix(152890498)] = ResourceStrings.aix(152890508);
            map[ResourceStrings.aix(152890530)] = ResourceStrings.aix(152892984);
            // Each of the three keys in these six writes is set to 152890583 and then immediately
            // to 152890566, so all three end with 152890566. Only the second write of each pair
            // affects the result.
            map[ResourceStrings.aix(152890541)] = ResourceStrings.aix(152890583);
            map[ResourceStrings.aix(152890541)] = ResourceStrings.aix(152890566);
            map[ResourceStrings.aix(152890619)] = ResourceStrings.aix(152890583);
            map[ResourceStrings.aix(152890619)] = ResourceStrings.aix(152890566);
            map[ResourceStrings.aix(152890596)] = ResourceStrings.aix(152890583);
            map[ResourceStrings.aix(152890596)] = ResourceStrings.aix(152890566);
            map[ResourceStrings.aix(152890385)] = ResourceStrings.aix(152890395);
            map[ResourceStrings.aix(152890419)] = ResourceStrings.aix(152890429);
            map[ResourceStrings.aix(152890456)] = ResourceStrings.aix(152890434);
            map[ResourceStrings.aix(152890471)] = ResourceStrings.aix(152891281);
            map[ResourceStrings.aix(152891309)] = ResourceStrings.aix(152891351);
            map[ResourceStrings.aix(152891340)] = ResourceStrings.aix(152892944);
            // The aix(152891382) key is set to 152891360 and then immediately to 152892944, which
            // is its final value.
            map[ResourceStrings.aix(152891382)] = ResourceStrings.aix(152891360);
            map[ResourceStrings.aix(152891382)] = ResourceStrings.aix(152892944);
            map[ResourceStrings.aix(152891158)] = ResourceStrings.aix(152891136);
            // Writes the aix(152889878) key again with the 152889856 value it already holds, so
            // the entry does not change.
            map[ResourceStrings.aix(152889878)] = ResourceStrings.aix(152889856);
            map[ResourceStrings.aix(152891187)] = ResourceStrings.aix(152891197);
            map[ResourceStrings.aix(152891180)] = ResourceStrings.aix(152891222);
            // These three writes leave the aix(152889911) key with 152891234. The 152891207 and
            // 152889856 values are replaced before the fill finishes.
            map[ResourceStrings.aix(152889911)] = ResourceStrings.aix(152891207);
            map[ResourceStrings.aix(152889911)] = ResourceStrings.aix(152889856);
            map[ResourceStrings.aix(152889911)] = ResourceStrings.aix(152891234);
            // The aix(152891038) key ends with 152891067, the second of these two writes.
            map[ResourceStrings.aix(152891038)] = ResourceStrings.aix(152891017);
            map[ResourceStrings.aix(152891038)] = ResourceStrings.aix(152891067);
            // These four writes leave the aix(152890102) key with 152890080, the same value it was
            // first given at the top of the table.
            map[ResourceStrings.aix(152890102)] = ResourceStrings.aix(152891050);
            map[ResourceStrings.aix(152890102)] = ResourceStrings.aix(152891084);
            map[ResourceStrings.aix(152890102)] = ResourceStrings.aix(152891132);
            map[ResourceStrings.aix(152890102)] = ResourceStrings.aix(152890080);
            map[ResourceStrings.aix(152890896)] = ResourceStrings.aix(152890906);
            map[ResourceStrings.aix(152890928)] = ResourceStrings.aix(152890940);
            // The aix(152890966) key is written five times in a row, and only the last value,
            // 152887732, stays in the table.
            map[ResourceStrings.aix(152890966)] = ResourceStrings.aix(152890944);
            map[ResourceStrings.aix(152890966)] = ResourceStrings.aix(152891007);
            map[ResourceStrings.aix(152890966)] = ResourceStrings.aix(152892944);
            map[ResourceStrings.aix(152890966)] = ResourceStrings.aix(152887707);
            map[ResourceStrings.aix(152890966)] = ResourceStrings.aix(152887732);
            // The aix(152893442) key first gets 152887773, the same value as the 152887762 key,
            // and then 152887757, which is the value it keeps.
            map[ResourceStrings.aix(152887762)] = ResourceStrings.aix(152887773);
            map[ResourceStrings.aix(152893442)] = ResourceStrings.aix(152887773);
            map[ResourceStrings.aix(152893442)] = ResourceStrings.aix(152887757);
            map[ResourceStrings.aix(152887783)] = ResourceStrings.aix(152887569);
            map[ResourceStrings.aix(152887558)] = ResourceStrings.aix(152887569);
            map[ResourceStrings.aix(152887603)] = ResourceStrings.aix(152887613);
            map[ResourceStrings.aix(152887639)] = ResourceStrings.aix(152887617);
            // The aix(152887673) key receives 152889928, the value the 152889950 key holds until
            // the next write replaces it with 152887613.
            map[ResourceStrings.aix(152887673)] = ResourceStrings.aix(152889928);
            map[ResourceStrings.aix(152889950)] = ResourceStrings.aix(152887613);
            // The aix(152890152) key is written with its current 152890169 value and then with
            // 152887648, which it keeps.
            map[ResourceStrings.aix(152890152)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152890152)] = ResourceStrings.aix(152887648);
            // The 152887465 key follows the same two steps as 152890152: first 152890169, then
            // 152887648 as its final value. The 152887441 key keeps 152890169.
            map[ResourceStrings.aix(152887441)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152887451)] = ResourceStrings.aix(152887429);
            map[ResourceStrings.aix(152887465)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152887465)] = ResourceStrings.aix(152887648);
            map[ResourceStrings.aix(152887504)] = ResourceStrings.aix(152887517);
            map[ResourceStrings.aix(152887545)] = ResourceStrings.aix(152887523);
            // The aix(152887325) key ends with 152887381, the third of these writes. The 152885015
            // key is given the same value later.
            map[ResourceStrings.aix(152887325)] = ResourceStrings.aix(152887303);
            map[ResourceStrings.aix(152887325)] = ResourceStrings.aix(152887357);
            map[ResourceStrings.aix(152887325)] = ResourceStrings.aix(152887381);
            // The aix(152887374) key ends with 152888212. The 152888042 key later receives the
            // same two values and then moves on to 152887828.
            map[ResourceStrings.aix(152887374)] = ResourceStrings.aix(152887416);
            map[ResourceStrings.aix(152887374)] = ResourceStrings.aix(152888212);
            map[ResourceStrings.aix(152888247)] = ResourceStrings.aix(152888225);
            map[ResourceStrings.aix(152888280)] = ResourceStrings.aix(152888225);
            // These three writes replace the 152892944 value given to the aix(152893156) key at
            // the top of the table. The last one, 152888093, is the value that stays.
            map[ResourceStrings.aix(152893156)] = ResourceStrings.aix(152888261);
            map[ResourceStrings.aix(152893156)] = ResourceStrings.aix(152888314);
            map[ResourceStrings.aix(152893156)] = ResourceStrings.aix(152888093);
            // The aix(152888122) key is set to 152892944 and then to 152890169, which it keeps.
            map[ResourceStrings.aix(152888122)] = ResourceStrings.aix(152892944);
            map[ResourceStrings.aix(152888122)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152890180)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152888100)] = ResourceStrings.aix(152888145);
            // The aix(152890192) key has held 152890169 since the top of the table, and this write
            // changes it to 152887648.
            map[ResourceStrings.aix(152890192)] = ResourceStrings.aix(152887648);
            // The 152888136 key ends with 152887986, and the 152887978 key ends with 152888049. In
            // each case the last write decides the value.
            map[ResourceStrings.aix(152888136)] = ResourceStrings.aix(152888178);
            map[ResourceStrings.aix(152888136)] = ResourceStrings.aix(152887957);
            map[ResourceStrings.aix(152888136)] = ResourceStrings.aix(152887986);
            map[ResourceStrings.aix(152887978)] = ResourceStrings.aix(152888020);
            map[ResourceStrings.aix(152887978)] = ResourceStrings.aix(152888049);
            // The aix(152888042) key receives 152887416 and 152888212, the two values the
            // 152887374 key got above, and finishes with 152887828.
            map[ResourceStrings.aix(152888042)] = ResourceStrings.aix(152887416);
            map[ResourceStrings.aix(152888042)] = ResourceStrings.aix(152888212);
            map[ResourceStrings.aix(152888042)] = ResourceStrings.aix(152887828);
            // The aix(152887865) key keeps 152887899, the second value.
            map[ResourceStrings.aix(152887865)] = ResourceStrings.aix(152887843);
            map[ResourceStrings.aix(152887865)] = ResourceStrings.aix(152887899);
            // The aix(152890320) key is set to 152887923 and then back to 152890330, the value it
            // was first given, so the entry ends as it started.
            map[ResourceStrings.aix(152890320)] = ResourceStrings.aix(152887923);
            map[ResourceStrings.aix(152890320)] = ResourceStrings.aix(152890330);
            // Further down, the aix(152888709) value is shared by 152888731, 152888599 and
            // 152888439, and the 152888804 value is shared by 152888826 and 152888495.
            map[ResourceStrings.aix(152888721)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152888731)] = ResourceStrings.aix(152888709);
            map[ResourceStrings.aix(152888736)] = ResourceStrings.aix(152888748);
            map[ResourceStrings.aix(152888774)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152888816)] = ResourceStrings.aix(152888212);
            map[ResourceStrings.aix(152888826)] = ResourceStrings.aix(152888804);
            map[ResourceStrings.aix(152888599)] = ResourceStrings.aix(152888709);
            // The aix(152888577) key keeps 152888633, the second value.
            map[ResourceStrings.aix(152888577)] = ResourceStrings.aix(152888584);
            map[ResourceStrings.aix(152888577)] = ResourceStrings.aix(152888633);
            // Both keys here map to 152888658. That value is also given later to the 152878426,
            // 152878272 and 152879059 keys.
            map[ResourceStrings.aix(152888616)] = ResourceStrings.aix(152888658);
            map[ResourceStrings.aix(152888653)] = ResourceStrings.aix(152888658);
            map[ResourceStrings.aix(152888695)] = ResourceStrings.aix(152888702);
            map[ResourceStrings.aix(152888479)] = ResourceStrings.aix(152888457);
            map[ResourceStrings.aix(152888482)] = ResourceStrings.aix(152892944);
            map[ResourceStrings.aix(152888495)] = ResourceStrings.aix(152888804);
            // Writes the aix(152893026) key again with the 152893036 value it received at the top
            // of the table, so the entry does not change.
            map[ResourceStrings.aix(152893026)] = ResourceStrings.aix(152893036);
            // The aix(152888534) key keeps 152888570.
            map[ResourceStrings.aix(152888534)] = ResourceStrings.aix(152888512);
            map[ResourceStrings.aix(152888534)] = ResourceStrings.aix(152888570);
            // The 152888558 and 152888407 keys both go through 152888369 and end with 152888357;
            // they differ only in their first value. The 152880975 key later receives the same
            // last two values and ends the same way.
            map[ResourceStrings.aix(152888558)] = ResourceStrings.aix(152888344);
            map[ResourceStrings.aix(152888558)] = ResourceStrings.aix(152888369);
            map[ResourceStrings.aix(152888558)] = ResourceStrings.aix(152888357);
            map[ResourceStrings.aix(152888407)] = ResourceStrings.aix(152888385);
            map[ResourceStrings.aix(152888407)] = ResourceStrings.aix(152888369);
            map[ResourceStrings.aix(152888407)] = ResourceStrings.aix(152888357);
            map[ResourceStrings.aix(152888439)] = ResourceStrings.aix(152888709);
            map[ResourceStrings.aix(152888417)] = ResourceStrings.aix(152888424);
            // The 152889218 key keeps 152889280. The 152889162 key ends with 152889314, the same
            // value the 152889336 key has.
            map[ResourceStrings.aix(152889218)] = ResourceStrings.aix(152889228);
            map[ResourceStrings.aix(152889218)] = ResourceStrings.aix(152889280);
            map[ResourceStrings.aix(152889336)] = ResourceStrings.aix(152889314);
            map[ResourceStrings.aix(152889116)] = ResourceStrings.aix(152892984);
            map[ResourceStrings.aix(152889094)] = ResourceStrings.aix(152889137);
            map[ResourceStrings.aix(152889132)] = ResourceStrings.aix(152889174);
            map[ResourceStrings.aix(152889162)] = ResourceStrings.aix(152889204);
            map[ResourceStrings.aix(152889162)] = ResourceStrings.aix(152889314);
            map[ResourceStrings.aix(152889196)] = ResourceStrings.aix(152892944);
            // The 152888982, 152889023 and 152885691 keys are each set to 152890169 and then to
            // 152888990. All three end with the same value as the 152889013 key.
            map[ResourceStrings.aix(152888982)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152888982)] = ResourceStrings.aix(152888990);
            map[ResourceStrings.aix(152889013)] = ResourceStrings.aix(152888990);
            map[ResourceStrings.aix(152889023)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152889023)] = ResourceStrings.aix(152888990);
            map[ResourceStrings.aix(152889001)] = ResourceStrings.aix(152889043);
            // The 152889037 and 152888832 keys each keep the second of their two values, 152888848
            // and 152888890 respectively.
            map[ResourceStrings.aix(152889037)] = ResourceStrings.aix(152889079);
            map[ResourceStrings.aix(152889037)] = ResourceStrings.aix(152888848);
            map[ResourceStrings.aix(152888832)] = ResourceStrings.aix(152888842);
            map[ResourceStrings.aix(152888832)] = ResourceStrings.aix(152888890);
            // The aix(152888918) value is given here to 152888876 and later to 152877439.
            map[ResourceStrings.aix(152888876)] = ResourceStrings.aix(152888918);
            map[ResourceStrings.aix(152888906)] = ResourceStrings.aix(152888948);
            map[ResourceStrings.aix(152885648)] = ResourceStrings.aix(152885658);
            map[ResourceStrings.aix(152885691)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152885691)] = ResourceStrings.aix(152888990);
            // The aix(152885669) key keeps 152885699.
            map[ResourceStrings.aix(152885669)] = ResourceStrings.aix(152885679);
            map[ResourceStrings.aix(152885669)] = ResourceStrings.aix(152885699);
            map[ResourceStrings.aix(152885755)] = ResourceStrings.aix(152885733);
            map[ResourceStrings.aix(152885504)] = ResourceStrings.aix(152885517);
            map[ResourceStrings.aix(152885564)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152885540)] = ResourceStrings.aix(152885551);
            // Writes the aix(152893494) key again with the 152889388 value from the top of the
            // table, leaving the entry unchanged.
            map[ResourceStrings.aix(152893494)] = ResourceStrings.aix(152889388);
            map[ResourceStrings.aix(152885569)] = ResourceStrings.aix(152885576);
            map[ResourceStrings.aix(152885569)] = ResourceStrings.aix(152885625);
            map[ResourceStrings.aix(152885608)] = ResourceStrings.aix(152885394);
            map[ResourceStrings.aix(152885380)] = ResourceStrings.aix(152885394);
            map[ResourceStrings.aix(152885390)] = ResourceStrings.aix(152885432);
            map[ResourceStrings.aix(152885456)] = ResourceStrings.aix(152885466);
            map[ResourceStrings.aix(152885490)] = ResourceStrings.aix(152885503);
            // The aix(152889732) key is set to 152885270 and then back to 152889743. The 152885303
            // key first takes 152889743 and ends with 152885280.
            map[ResourceStrings.aix(152889732)] = ResourceStrings.aix(152885270);
            map[ResourceStrings.aix(152889732)] = ResourceStrings.aix(152889743);
            map[ResourceStrings.aix(152885303)] = ResourceStrings.aix(152889743);
            map[ResourceStrings.aix(152885303)] = ResourceStrings.aix(152885280);
            // The 152885337 and 152886208 keys are each set to 152890169 and then to 152885313,
            // which is their final value.
            map[ResourceStrings.aix(152885337)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152885337)] = ResourceStrings.aix(152885313);
            map[ResourceStrings.aix(152885326)] = ResourceStrings.aix(152885368);
            map[ResourceStrings.aix(152886160)] = ResourceStrings.aix(152886173);
            map[ResourceStrings.aix(152886200)] = ResourceStrings.aix(152886178);
            map[ResourceStrings.aix(152886208)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152886208)] = ResourceStrings.aix(152885313);
            map[ResourceStrings.aix(152886219)] = ResourceStrings.aix(152886261);
            // The aix(152886249) key ends with 152886025 after three writes.
            map[ResourceStrings.aix(152886249)] = ResourceStrings.aix(152886035);
            map[ResourceStrings.aix(152886249)] = ResourceStrings.aix(152886173);
            map[ResourceStrings.aix(152886249)] = ResourceStrings.aix(152886025);
            map[ResourceStrings.aix(152886053)] = ResourceStrings.aix(152886178);
            map[ResourceStrings.aix(152886063)] = ResourceStrings.aix(152886178);
            // The aix(152886104) key is written six times in a row, and only the last value,
            // 152885966, remains.
            map[ResourceStrings.aix(152886104)] = ResourceStrings.aix(152886082);
            map[ResourceStrings.aix(152886104)] = ResourceStrings.aix(152886141);
            map[ResourceStrings.aix(152886104)] = ResourceStrings.aix(152885911);
            map[ResourceStrings.aix(152886104)] = ResourceStrings.aix(152885938);
            map[ResourceStrings.aix(152886104)] = ResourceStrings.aix(152885971);
            map[ResourceStrings.aix(152886104)] = ResourceStrings.aix(152885966);
            map[ResourceStrings.aix(152885777)] = ResourceStrings.aix(152885787);
            map[ResourceStrings.aix(152885809)] = ResourceStrings.aix(152885819);
            // These writes give the 152890356 value again to the 152890340 and 152890315 keys,
            // which already hold it. They give it for the first time to 152885840 and 152885887.
            map[ResourceStrings.aix(152890340)] = ResourceStrings.aix(152890356);
            map[ResourceStrings.aix(152890315)] = ResourceStrings.aix(152890356);
            map[ResourceStrings.aix(152885840)] = ResourceStrings.aix(152890356);
            map[ResourceStrings.aix(152885852)] = ResourceStrings.aix(152885830);
            map[ResourceStrings.aix(152885887)] = ResourceStrings.aix(152890356);
            map[ResourceStrings.aix(152885865)] = ResourceStrings.aix(152886675);
            map[ResourceStrings.aix(152886705)] = ResourceStrings.aix(152886715);
            map[ResourceStrings.aix(152886700)] = ResourceStrings.aix(152890169);
            // Both keys here map to 152886720.
            map[ResourceStrings.aix(152886742)] = ResourceStrings.aix(152886720);
            map[ResourceStrings.aix(152886768)] = ResourceStrings.aix(152886720);
            // The 152886781 and 152886542 keys are each set to 152886758 and then to 152886559,
            // which both keep.
            map[ResourceStrings.aix(152886781)] = ResourceStrings.aix(152886758);
            map[ResourceStrings.aix(152886781)] = ResourceStrings.aix(152886559);
            map[ResourceStrings.aix(152886542)] = ResourceStrings.aix(152886758);
            map[ResourceStrings.aix(152886542)] = ResourceStrings.aix(152886559);
            map[ResourceStrings.aix(152886584)] = ResourceStrings.aix(152886562);
            map[ResourceStrings.aix(152886618)] = ResourceStrings.aix(152886599);
            map[ResourceStrings.aix(152886628)] = ResourceStrings.aix(152886638);
            map[ResourceStrings.aix(152886404)] = ResourceStrings.aix(152886414);
            map[ResourceStrings.aix(152886485)] = ResourceStrings.aix(152886492);
            map[ResourceStrings.aix(152886516)] = ResourceStrings.aix(152886526);
            map[ResourceStrings.aix(152886292)] = ResourceStrings.aix(152886303);
            map[ResourceStrings.aix(152886284)] = ResourceStrings.aix(152886327);
            map[ResourceStrings.aix(152886354)] = ResourceStrings.aix(152886364);
            map[ResourceStrings.aix(152886387)] = ResourceStrings.aix(152886397);
            map[ResourceStrings.aix(152887194)] = ResourceStrings.aix(152887172);
            // The 152887222 and 152887259 keys are each set to 152890169 and then to 152887200,
            // their final value.
            map[ResourceStrings.aix(152887222)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152887222)] = ResourceStrings.aix(152887200);
            map[ResourceStrings.aix(152887259)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152887259)] = ResourceStrings.aix(152887200);
            map[ResourceStrings.aix(152887236)] = ResourceStrings.aix(152887246);
            // The aix(152887056) key ends with 152887052, while the four keys written after it
            // keep 152887069.
            map[ResourceStrings.aix(152887056)] = ResourceStrings.aix(152887069);
            map[ResourceStrings.aix(152887056)] = ResourceStrings.aix(152887052);
            map[ResourceStrings.aix(152887102)] = ResourceStrings.aix(152887069);
            map[ResourceStrings.aix(152887086)] = ResourceStrings.aix(152887069);
            map[ResourceStrings.aix(152893482)] = ResourceStrings.aix(152887069);
            map[ResourceStrings.aix(152893472)] = ResourceStrings.aix(152887069);
            map[ResourceStrings.aix(152887128)] = ResourceStrings.aix(152887106);
            // The aix(152890350) key has held 152890137 since the top of the table, and this write
            // replaces it with 152887156.
            map[ResourceStrings.aix(152890350)] = ResourceStrings.aix(152887156);
            // In the next four writes, the 152886965 key keeps 152886958 and the 152886980 key
            // keeps 152887014.
            map[ResourceStrings.aix(152886933)] = ResourceStrings.aix(152886943);
            map[ResourceStrings.aix(152886965)] = ResourceStrings.aix(152886975);
            map[ResourceStrings.aix(152886965)] = ResourceStrings.aix(152886958);
            map[ResourceStrings.aix(152886980)] = ResourceStrings.aix(152886990);
            map[ResourceStrings.aix(152886980)] = ResourceStrings.aix(152887014);
            // The 152886814 and 152883656 keys both go from 152886793 to 152886844, their final
            // value.
            map[ResourceStrings.aix(152886814)] = ResourceStrings.aix(152886793);
            map[ResourceStrings.aix(152886814)] = ResourceStrings.aix(152886844);
            map[ResourceStrings.aix(152886869)] = ResourceStrings.aix(152886879);
            map[ResourceStrings.aix(152886903)] = ResourceStrings.aix(152886883);
            // The aix(152883613) key ends with 152883645, the last of three writes.
            map[ResourceStrings.aix(152883613)] = ResourceStrings.aix(152883591);
            map[ResourceStrings.aix(152883613)] = ResourceStrings.aix(152892944);
            map[ResourceStrings.aix(152883613)] = ResourceStrings.aix(152883645);
            map[ResourceStrings.aix(152883669)] = ResourceStrings.aix(152892944);
            map[ResourceStrings.aix(152883679)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152883656)] = ResourceStrings.aix(152886793);
            map[ResourceStrings.aix(152883656)] = ResourceStrings.aix(152886844);
            map[ResourceStrings.aix(152890202)] = ResourceStrings.aix(152890169);
            // The aix(152883698) key keeps 152883479.
            map[ResourceStrings.aix(152883698)] = ResourceStrings.aix(152883708);
            map[ResourceStrings.aix(152883698)] = ResourceStrings.aix(152883479);
            map[ResourceStrings.aix(152883470)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152883512)] = ResourceStrings.aix(152883490);
            map[ResourceStrings.aix(152883542)] = ResourceStrings.aix(152886883);
            // The 152883520 key ends with 152883530, and the 152883554 key ends with 152883330. In
            // each case the last write decides the value.
            map[ResourceStrings.aix(152883520)] = ResourceStrings.aix(152892944);
            map[ResourceStrings.aix(152883520)] = ResourceStrings.aix(152883530);
            map[ResourceStrings.aix(152883554)] = ResourceStrings.aix(152883564);
            map[ResourceStrings.aix(152883554)] = ResourceStrings.aix(152892944);
            map[ResourceStrings.aix(152883554)] = ResourceStrings.aix(152883330);
            // The aix(152883386) key is set to 152890169 and then to 152883362, which it keeps.
            map[ResourceStrings.aix(152883386)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152883386)] = ResourceStrings.aix(152883362);
            map[ResourceStrings.aix(152883411)] = ResourceStrings.aix(152890034);
            map[ResourceStrings.aix(152883421)] = ResourceStrings.aix(152889475);
            map[ResourceStrings.aix(152883399)] = ResourceStrings.aix(152890034);
            // Replaces the 152889532 value that the aix(152889522) key received at the top of the
            // table with 152883441.
            map[ResourceStrings.aix(152889522)] = ResourceStrings.aix(152883441);
            map[ResourceStrings.aix(152883431)] = ResourceStrings.aix(152883217);
            map[ResourceStrings.aix(152883215)] = ResourceStrings.aix(152883257);
            map[ResourceStrings.aix(152883285)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152883295)] = ResourceStrings.aix(152883273);
            map[ResourceStrings.aix(152883299)] = ResourceStrings.aix(152883309);
            // The 152884151 key keeps 152884182, and the 152884210 key keeps 152884207.
            map[ResourceStrings.aix(152884151)] = ResourceStrings.aix(152884129);
            map[ResourceStrings.aix(152884151)] = ResourceStrings.aix(152884182);
            map[ResourceStrings.aix(152884210)] = ResourceStrings.aix(152884220);
            map[ResourceStrings.aix(152884210)] = ResourceStrings.aix(152884207);
            map[ResourceStrings.aix(152883996)] = ResourceStrings.aix(152883974);
            map[ResourceStrings.aix(152884030)] = ResourceStrings.aix(152884009);
            // Both keys here map to 152884046. The 152883755 key is briefly given the same value
            // further down.
            map[ResourceStrings.aix(152884036)] = ResourceStrings.aix(152884046);
            map[ResourceStrings.aix(152884069)] = ResourceStrings.aix(152884046);
            // The 152883857 and 152883938 keys each receive the same six values in the same order.
            // Both end with 152883919, and the first five writes for each are overwritten.
            map[ResourceStrings.aix(152883857)] = ResourceStrings.aix(152883867);
            map[ResourceStrings.aix(152883857)] = ResourceStrings.aix(152886975);
            map[ResourceStrings.aix(152883857)] = ResourceStrings.aix(152883890);
            map[ResourceStrings.aix(152883857)] = ResourceStrings.aix(152883876);
            map[ResourceStrings.aix(152883857)] = ResourceStrings.aix(152883929);
            map[ResourceStrings.aix(152883857)] = ResourceStrings.aix(152883919);
            map[ResourceStrings.aix(152883938)] = ResourceStrings.aix(152883867);
            map[ResourceStrings.aix(152883938)] = ResourceStrings.aix(152886975);
            map[ResourceStrings.aix(152883938)] = ResourceStrings.aix(152883890);
            map[ResourceStrings.aix(152883938)] = ResourceStrings.aix(152883876);
            map[ResourceStrings.aix(152883938)] = ResourceStrings.aix(152883929);
            map[ResourceStrings.aix(152883938)] = ResourceStrings.aix(152883919);
            // The aix(152883951) key keeps 152883763.
            map[ResourceStrings.aix(152883951)] = ResourceStrings.aix(152883737);
            map[ResourceStrings.aix(152883951)] = ResourceStrings.aix(152883763);
            // The aix(152883755) key is set to 152884046, the value shared with the two keys
            // above, and then to 152883796, its final value.
            map[ResourceStrings.aix(152883755)] = ResourceStrings.aix(152884046);
            map[ResourceStrings.aix(152883755)] = ResourceStrings.aix(152883796);
            map[ResourceStrings.aix(152883781)] = ResourceStrings.aix(152883791);
            // The 152884645 key keeps 152884679, and the 152884712 key keeps 152884482.
            map[ResourceStrings.aix(152884638)] = ResourceStrings.aix(152884619);
            map[ResourceStrings.aix(152884645)] = ResourceStrings.aix(152884652);
            map[ResourceStrings.aix(152884645)] = ResourceStrings.aix(152884679);
            map[ResourceStrings.aix(152884734)] = ResourceStrings.aix(152884652);
            map[ResourceStrings.aix(152884712)] = ResourceStrings.aix(152884498);
            map[ResourceStrings.aix(152884712)] = ResourceStrings.aix(152884482);
            // The 152884532 key receives 152890073. The 152890031 key is written again with that
            // same value, so its entry does not change.
            map[ResourceStrings.aix(152884532)] = ResourceStrings.aix(152890073);
            map[ResourceStrings.aix(152890031)] = ResourceStrings.aix(152890073);
            map[ResourceStrings.aix(152884513)] = ResourceStrings.aix(152884525);
            // The aix(152884549) key is written five times, and 152884373 is the value that
            // remains.
            map[ResourceStrings.aix(152884549)] = ResourceStrings.aix(152889475);
            map[ResourceStrings.aix(152884549)] = ResourceStrings.aix(152884559);
            map[ResourceStrings.aix(152884549)] = ResourceStrings.aix(152890034);
            map[ResourceStrings.aix(152884549)] = ResourceStrings.aix(152884576);
            map[ResourceStrings.aix(152884549)] = ResourceStrings.aix(152884373);
            // These four writes replace the first value of the aix(152889497) key, and it ends
            // with 152884576.
            map[ResourceStrings.aix(152889497)] = ResourceStrings.aix(152884360);
            map[ResourceStrings.aix(152889497)] = ResourceStrings.aix(152884410);
            map[ResourceStrings.aix(152889497)] = ResourceStrings.aix(152890034);
            map[ResourceStrings.aix(152889497)] = ResourceStrings.aix(152884576);
            // The aix(152884433) key keeps 152890034, the second of its two values.
            map[ResourceStrings.aix(152884433)] = ResourceStrings.aix(152889475);
            map[ResourceStrings.aix(152884433)] = ResourceStrings.aix(152890034);
            // The aix(152884421) value ends up shared by four keys: 152884443 here and 152884257,
            // 152884267 and 152884309 just below.
            map[ResourceStrings.aix(152884443)] = ResourceStrings.aix(152884421);
            map[ResourceStrings.aix(152884449)] = ResourceStrings.aix(152890034);
            map[ResourceStrings.aix(152889993)] = ResourceStrings.aix(152890034);
            map[ResourceStrings.aix(152890021)] = ResourceStrings.aix(152889475);
            map[ResourceStrings.aix(152890021)] = ResourceStrings.aix(152890034);
            map[ResourceStrings.aix(152884459)] = ResourceStrings.aix(152889475);
            map[ResourceStrings.aix(152884244)] = ResourceStrings.aix(152884254);
            map[ResourceStrings.aix(152884257)] = ResourceStrings.aix(152884421);
            map[ResourceStrings.aix(152884267)] = ResourceStrings.aix(152884421);
            map[ResourceStrings.aix(152884309)] = ResourceStrings.aix(152884421);
            map[ResourceStrings.aix(152884319)] = ResourceStrings.aix(152884297);
            map[ResourceStrings.aix(152884350)] = ResourceStrings.aix(152884329);
            map[ResourceStrings.aix(152885124)] = ResourceStrings.aix(152884525);
            // The aix(152885517) value is held by 152885504 and 152885135. The 152882150 key gets
            // it only until its next write.
            map[ResourceStrings.aix(152885135)] = ResourceStrings.aix(152885517);
            map[ResourceStrings.aix(152885174)] = ResourceStrings.aix(152885152);
            map[ResourceStrings.aix(152885197)] = ResourceStrings.aix(152885239);
            map[ResourceStrings.aix(152885224)] = ResourceStrings.aix(152885239);
            // The aix(152885015) key receives 152887381, the same final value as the 152887325
            // key.
            map[ResourceStrings.aix(152885015)] = ResourceStrings.aix(152887381);
            map[ResourceStrings.aix(152885022)] = ResourceStrings.aix(152885000);
            map[ResourceStrings.aix(152885082)] = ResourceStrings.aix(152885060);
            map[ResourceStrings.aix(152885113)] = ResourceStrings.aix(152885060);
            map[ResourceStrings.aix(152885090)] = ResourceStrings.aix(152885100);
            map[ResourceStrings.aix(152884879)] = ResourceStrings.aix(152884921);
            map[ResourceStrings.aix(152884950)] = ResourceStrings.aix(152884928);
            map[ResourceStrings.aix(152884988)] = ResourceStrings.aix(152892944);
            map[ResourceStrings.aix(152884964)] = ResourceStrings.aix(152884974);
            map[ResourceStrings.aix(152884740)] = ResourceStrings.aix(152884750);
            map[ResourceStrings.aix(152884774)] = ResourceStrings.aix(152884819);
            map[ResourceStrings.aix(152884850)] = ResourceStrings.aix(152884863);
            map[ResourceStrings.aix(152881566)] = ResourceStrings.aix(152881542);
            // The 152881594 key keeps 152881631, and the 152881656 key keeps 152881436.
            map[ResourceStrings.aix(152881594)] = ResourceStrings.aix(152881572);
            map[ResourceStrings.aix(152881594)] = ResourceStrings.aix(152881631);
            map[ResourceStrings.aix(152881656)] = ResourceStrings.aix(152881634);
            map[ResourceStrings.aix(152881656)] = ResourceStrings.aix(152881436);
            map[ResourceStrings.aix(152881465)] = ResourceStrings.aix(152881443);
            // The 152881479 and 152881293 keys are each set to 152881521 and then to 152881516,
            // which both keep.
            map[ResourceStrings.aix(152881479)] = ResourceStrings.aix(152881521);
            map[ResourceStrings.aix(152881479)] = ResourceStrings.aix(152881516);
            map[ResourceStrings.aix(152881293)] = ResourceStrings.aix(152881521);
            map[ResourceStrings.aix(152881293)] = ResourceStrings.aix(152881516);
            map[ResourceStrings.aix(152881335)] = ResourceStrings.aix(152881313);
            map[ResourceStrings.aix(152881351)] = ResourceStrings.aix(152881393);
            // The aix(152881171) value is given here to 152892259 and later to 152882410.
            map[ResourceStrings.aix(152892259)] = ResourceStrings.aix(152881171);
            map[ResourceStrings.aix(152881165)] = ResourceStrings.aix(152881207);
            map[ResourceStrings.aix(152881193)] = ResourceStrings.aix(152881235);
            // The aix(152881265) key keeps 152882070.
            map[ResourceStrings.aix(152881265)] = ResourceStrings.aix(152881275);
            map[ResourceStrings.aix(152881265)] = ResourceStrings.aix(152882070);
            map[ResourceStrings.aix(152882062)] = ResourceStrings.aix(152882104);
            map[ResourceStrings.aix(152882093)] = ResourceStrings.aix(152882135);
            map[ResourceStrings.aix(152882121)] = ResourceStrings.aix(152882163);
            // Writes the aix(152893075) key again with the value it received in the first entry of
            // the table, leaving it unchanged.
            map[ResourceStrings.aix(152893075)] = ResourceStrings.aix(152893085);
            // The 152882150 key ends with 152881938, and the 152881933 key ends with 152882004.
            map[ResourceStrings.aix(152882150)] = ResourceStrings.aix(152885517);
            map[ResourceStrings.aix(152882150)] = ResourceStrings.aix(152881938);
            map[ResourceStrings.aix(152881933)] = ResourceStrings.aix(152881975);
            map[ResourceStrings.aix(152881933)] = ResourceStrings.aix(152882004);
            map[ResourceStrings.aix(152882037)] = ResourceStrings.aix(152882047);
            map[ResourceStrings.aix(152882030)] = ResourceStrings.aix(152882047);
            map[ResourceStrings.aix(152881819)] = ResourceStrings.aix(152881797);
            map[ResourceStrings.aix(152881839)] = ResourceStrings.aix(152881881);
            // The 152881912 key is set to 152890169 and then to 152881891. The 152881700 key is
            // set to 152890262 and then to 152881711.
            map[ResourceStrings.aix(152881912)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152881912)] = ResourceStrings.aix(152881891);
            map[ResourceStrings.aix(152881690)] = ResourceStrings.aix(152881668);
            map[ResourceStrings.aix(152881700)] = ResourceStrings.aix(152890262);
            map[ResourceStrings.aix(152881700)] = ResourceStrings.aix(152881711);
            map[ResourceStrings.aix(152881743)] = ResourceStrings.aix(152881785);
            map[ResourceStrings.aix(152882583)] = ResourceStrings.aix(152881785);
            // Writes the aix(152893452) key again with the 152889436 value it already holds.
            map[ResourceStrings.aix(152893452)] = ResourceStrings.aix(152889436);
            map[ResourceStrings.aix(152882561)] = ResourceStrings.aix(152882571);
            map[ResourceStrings.aix(152882561)] = ResourceStrings.aix(152882607);
            // The 152882637 and 152882534 keys each take 152882679 and then 152882452. The
            // 152882320 key takes four values and ends with 152882361.
            map[ResourceStrings.aix(152882637)] = ResourceStrings.aix(152882679);
            map[ResourceStrings.aix(152882637)] = ResourceStrings.aix(152882452);
            map[ResourceStrings.aix(152882488)] = ResourceStrings.aix(152882466);
            map[ResourceStrings.aix(152882516)] = ResourceStrings.aix(152882452);
            map[ResourceStrings.aix(152882526)] = ResourceStrings.aix(152882504);
            map[ResourceStrings.aix(152882534)] = ResourceStrings.aix(152882679);
            map[ResourceStrings.aix(152882534)] = ResourceStrings.aix(152882452);
            map[ResourceStrings.aix(152882320)] = ResourceStrings.aix(152882679);
            map[ResourceStrings.aix(152882320)] = ResourceStrings.aix(152882330);
            map[ResourceStrings.aix(152882320)] = ResourceStrings.aix(152882452);
            map[ResourceStrings.aix(152882320)] = ResourceStrings.aix(152882361);
            map[ResourceStrings.aix(152882392)] = ResourceStrings.aix(152882679);
            map[ResourceStrings.aix(152882370)] = ResourceStrings.aix(152882380);
            map[ResourceStrings.aix(152882410)] = ResourceStrings.aix(152881171);
            // Writes the aix(152892977) key again with the 152892984 value from the top of the
            // table.
            map[ResourceStrings.aix(152892977)] = ResourceStrings.aix(152892984);
            map[ResourceStrings.aix(152882196)] = ResourceStrings.aix(152892944);
            map[ResourceStrings.aix(152882206)] = ResourceStrings.aix(152882184);
            map[ResourceStrings.aix(152882237)] = ResourceStrings.aix(152882452);
            map[ResourceStrings.aix(152882215)] = ResourceStrings.aix(152882222);
            map[ResourceStrings.aix(152882251)] = ResourceStrings.aix(152882293);
            // The aix(152883158) value is shared by 152883116, 152883178 and 152882964.
            map[ResourceStrings.aix(152883097)] = ResourceStrings.aix(152883075);
            map[ResourceStrings.aix(152883129)] = ResourceStrings.aix(152890797);
            map[ResourceStrings.aix(152883107)] = ResourceStrings.aix(152890797);
            map[ResourceStrings.aix(152883116)] = ResourceStrings.aix(152883158);
            // Writes the aix(152890063) key again with the 152890073 value it already holds.
            map[ResourceStrings.aix(152890063)] = ResourceStrings.aix(152890073);
            map[ResourceStrings.aix(152883150)] = ResourceStrings.aix(152883192);
            map[ResourceStrings.aix(152883178)] = ResourceStrings.aix(152883158);
            map[ResourceStrings.aix(152882964)] = ResourceStrings.aix(152883158);
            // The 152882945 key ends with 152883015, and the 152883049 key ends with 152882857. In
            // each case the last of three writes decides the value.
            map[ResourceStrings.aix(152882945)] = ResourceStrings.aix(152882952);
            map[ResourceStrings.aix(152882945)] = ResourceStrings.aix(152882981);
            map[ResourceStrings.aix(152882945)] = ResourceStrings.aix(152883015);
            map[ResourceStrings.aix(152883071)] = ResourceStrings.aix(152882952);
            map[ResourceStrings.aix(152883049)] = ResourceStrings.aix(152882835);
            map[ResourceStrings.aix(152883049)] = ResourceStrings.aix(152882864);
            map[ResourceStrings.aix(152883049)] = ResourceStrings.aix(152882857);
            map[ResourceStrings.aix(152882880)] = ResourceStrings.aix(152882864);
            map[ResourceStrings.aix(152882893)] = ResourceStrings.aix(152882934);
            map[ResourceStrings.aix(152882705)] = ResourceStrings.aix(152882712);
            map[ResourceStrings.aix(152882743)] = ResourceStrings.aix(152882721);
            // The 152882771 key ends with 152882952, the value also held by 152883071 and
            // 152879513. The 152879491 key moves on from that value to 152882981.
            map[ResourceStrings.aix(152882771)] = ResourceStrings.aix(152882778);
            map[ResourceStrings.aix(152882771)] = ResourceStrings.aix(152882952);
            map[ResourceStrings.aix(152882815)] = ResourceStrings.aix(152882793);
            map[ResourceStrings.aix(152879513)] = ResourceStrings.aix(152882952);
            map[ResourceStrings.aix(152879491)] = ResourceStrings.aix(152882952);
            map[ResourceStrings.aix(152879491)] = ResourceStrings.aix(152882981);
            // The aix(152879501) key keeps 152879575.
            map[ResourceStrings.aix(152879501)] = ResourceStrings.aix(152879543);
            map[ResourceStrings.aix(152879501)] = ResourceStrings.aix(152879575);
            map[ResourceStrings.aix(152879614)] = ResourceStrings.aix(152879592);
            map[ResourceStrings.aix(152879372)] = ResourceStrings.aix(152879417);
            map[ResourceStrings.aix(152879443)] = ResourceStrings.aix(152879450);
            map[ResourceStrings.aix(152879479)] = ResourceStrings.aix(152882981);
            // The 152879457 key ends with 152879260. The 152879289 and 152879345 keys both end
            // with 152879464.
            map[ResourceStrings.aix(152879457)] = ResourceStrings.aix(152879464);
            map[ResourceStrings.aix(152879457)] = ResourceStrings.aix(152879260);
            map[ResourceStrings.aix(152879289)] = ResourceStrings.aix(152879267);
            map[ResourceStrings.aix(152879289)] = ResourceStrings.aix(152879321);
            map[ResourceStrings.aix(152879289)] = ResourceStrings.aix(152879464);
            map[ResourceStrings.aix(152879345)] = ResourceStrings.aix(152879267);
            map[ResourceStrings.aix(152879345)] = ResourceStrings.aix(152879464);
            map[ResourceStrings.aix(152879355)] = ResourceStrings.aix(152879330);
            // The aix(152894237) key shares the 152891197 value with the 152891187 key.
            map[ResourceStrings.aix(152894237)] = ResourceStrings.aix(152891197);
            map[ResourceStrings.aix(152879105)] = ResourceStrings.aix(152879115);
            map[ResourceStrings.aix(152879163)] = ResourceStrings.aix(152892944);
            map[ResourceStrings.aix(152879142)] = ResourceStrings.aix(152879184);
            // The aix(152879178) key is written four times and ends with 152880044.
            map[ResourceStrings.aix(152879178)] = ResourceStrings.aix(152879220);
            map[ResourceStrings.aix(152879178)] = ResourceStrings.aix(152880025);
            map[ResourceStrings.aix(152879178)] = ResourceStrings.aix(152880051);
            map[ResourceStrings.aix(152879178)] = ResourceStrings.aix(152880044);
            map[ResourceStrings.aix(152880094)] = ResourceStrings.aix(152890169);
            // The 152880075 key keeps 152880107, and the 152879911 key keeps 152879943.
            map[ResourceStrings.aix(152880075)] = ResourceStrings.aix(152880117);
            map[ResourceStrings.aix(152880075)] = ResourceStrings.aix(152880107);
            map[ResourceStrings.aix(152879875)] = ResourceStrings.aix(152879885);
            map[ResourceStrings.aix(152879911)] = ResourceStrings.aix(152879953);
            map[ResourceStrings.aix(152879911)] = ResourceStrings.aix(152879943);
            map[ResourceStrings.aix(152879999)] = ResourceStrings.aix(152879977);
            // The 152879775 and 152879787 keys are each set to 152879753 and then to 152879801,
            // which both keep.
            map[ResourceStrings.aix(152879775)] = ResourceStrings.aix(152879753);
            map[ResourceStrings.aix(152879775)] = ResourceStrings.aix(152879801);
            map[ResourceStrings.aix(152879787)] = ResourceStrings.aix(152879753);
            map[ResourceStrings.aix(152879787)] = ResourceStrings.aix(152879801);
            // The 152879828 key is written four times and ends with 152879855. The 152879620 key
            // ends with 152879860.
            map[ResourceStrings.aix(152879828)] = ResourceStrings.aix(152887617);
            map[ResourceStrings.aix(152879828)] = ResourceStrings.aix(152879839);
            map[ResourceStrings.aix(152879828)] = ResourceStrings.aix(152879860);
            map[ResourceStrings.aix(152879828)] = ResourceStrings.aix(152879855);
            map[ResourceStrings.aix(152879620)] = ResourceStrings.aix(152887617);
            map[ResourceStrings.aix(152879620)] = ResourceStrings.aix(152879860);
            // The aix(152879665) key is set to 152890356 and then to 152879677, the same value the
            // 152880138 key receives.
            map[ResourceStrings.aix(152879665)] = ResourceStrings.aix(152890356);
            map[ResourceStrings.aix(152879665)] = ResourceStrings.aix(152879677);
            map[ResourceStrings.aix(152879709)] = ResourceStrings.aix(152879687);
            // The aix(152879736) key keeps 152880538.
            map[ResourceStrings.aix(152879736)] = ResourceStrings.aix(152879714);
            map[ResourceStrings.aix(152879736)] = ResourceStrings.aix(152880538);
            // All four keys here map to the aix(152880544) value.
            map[ResourceStrings.aix(152880566)] = ResourceStrings.aix(152880544);
            map[ResourceStrings.aix(152880603)] = ResourceStrings.aix(152880544);
            map[ResourceStrings.aix(152880581)] = ResourceStrings.aix(152880544);
            map[ResourceStrings.aix(152880591)] = ResourceStrings.aix(152880544);
            map[ResourceStrings.aix(152880633)] = ResourceStrings.aix(152880608);
            map[ResourceStrings.aix(152880412)] = ResourceStrings.aix(152880390);
            map[ResourceStrings.aix(152880447)] = ResourceStrings.aix(152880390);
            // The aix(152880424) key first receives 152891017, the first value of the 152891038
            // key, and then 152880466, which it keeps.
            map[ResourceStrings.aix(152880424)] = ResourceStrings.aix(152891017);
            map[ResourceStrings.aix(152880424)] = ResourceStrings.aix(152880466);
            map[ResourceStrings.aix(152880454)] = ResourceStrings.aix(152880496);
            // The aix(152880491) key keeps 152880314, a value also given to the 152880825 key.
            map[ResourceStrings.aix(152880491)] = ResourceStrings.aix(152880277);
            map[ResourceStrings.aix(152880491)] = ResourceStrings.aix(152880314);
            // Writes the aix(152893149) key again with the value it received at the top of the
            // table.
            map[ResourceStrings.aix(152893149)] = ResourceStrings.aix(152893127);
            map[ResourceStrings.aix(152880302)] = ResourceStrings.aix(152880344);
            map[ResourceStrings.aix(152880373)] = ResourceStrings.aix(152880344);
            map[ResourceStrings.aix(152880352)] = ResourceStrings.aix(152880362);
            map[ResourceStrings.aix(152880138)] = ResourceStrings.aix(152879677);
            map[ResourceStrings.aix(152880180)] = ResourceStrings.aix(152880190);
            map[ResourceStrings.aix(152880193)] = ResourceStrings.aix(152880203);
            // The 152881040 and 152880915 keys share 152881053. The 152881074 key is written three
            // times and ends with 152881141.
            map[ResourceStrings.aix(152881040)] = ResourceStrings.aix(152881053);
            map[ResourceStrings.aix(152881074)] = ResourceStrings.aix(152881084);
            map[ResourceStrings.aix(152881074)] = ResourceStrings.aix(152881106);
            map[ResourceStrings.aix(152881074)] = ResourceStrings.aix(152881141);
            map[ResourceStrings.aix(152880915)] = ResourceStrings.aix(152881053);
            map[ResourceStrings.aix(152880925)] = ResourceStrings.aix(152880907);
            map[ResourceStrings.aix(152880935)] = ResourceStrings.aix(152880978);
            // The aix(152880975) key receives 152888369 and then 152888357, ending like the
            // 152888558 and 152888407 keys.
            map[ResourceStrings.aix(152880975)] = ResourceStrings.aix(152888369);
            map[ResourceStrings.aix(152880975)] = ResourceStrings.aix(152888357);
            // The aix(152881017) key keeps 152880797.
            map[ResourceStrings.aix(152881017)] = ResourceStrings.aix(152880995);
            map[ResourceStrings.aix(152881017)] = ResourceStrings.aix(152880797);
            // This write and the aix(152889687) write just below both repeat values their keys
            // already hold, so neither entry changes.
            map[ResourceStrings.aix(152889848)] = ResourceStrings.aix(152889826);
            map[ResourceStrings.aix(152880817)] = ResourceStrings.aix(152879417);
            map[ResourceStrings.aix(152880825)] = ResourceStrings.aix(152880314);
            map[ResourceStrings.aix(152889687)] = ResourceStrings.aix(152889665);
            // The 152880802 key keeps 152879184, the value the 152879142 key also has. The
            // 152880841 key keeps 152880875.
            map[ResourceStrings.aix(152880802)] = ResourceStrings.aix(152880812);
            map[ResourceStrings.aix(152880802)] = ResourceStrings.aix(152879184);
            map[ResourceStrings.aix(152880841)] = ResourceStrings.aix(152880883);
            map[ResourceStrings.aix(152880841)] = ResourceStrings.aix(152880875);
            map[ResourceStrings.aix(152880643)] = ResourceStrings.aix(152880652);
            map[ResourceStrings.aix(152880679)] = ResourceStrings.aix(152880721);
            map[ResourceStrings.aix(152880713)] = ResourceStrings.aix(152880754);
            map[ResourceStrings.aix(152880750)] = ResourceStrings.aix(152880754);
            // The aix(152890225) key is set to 152877468 and then back to 152890169, the value it
            // had before.
            map[ResourceStrings.aix(152890225)] = ResourceStrings.aix(152877468);
            map[ResourceStrings.aix(152890225)] = ResourceStrings.aix(152890169);
            // These two writes replace the 152889653 value of the aix(152889645) key, and it ends
            // with 152885270. The 152875058 key also ends with that value.
            map[ResourceStrings.aix(152889645)] = ResourceStrings.aix(152877492);
            map[ResourceStrings.aix(152889645)] = ResourceStrings.aix(152885270);
            // The 152893527 and 152893505 keys are each set to 152877487 and then to 152877534,
            // which both keep.
            map[ResourceStrings.aix(152893527)] = ResourceStrings.aix(152877487);
            map[ResourceStrings.aix(152893527)] = ResourceStrings.aix(152877534);
            map[ResourceStrings.aix(152893505)] = ResourceStrings.aix(152877487);
            map[ResourceStrings.aix(152893505)] = ResourceStrings.aix(152877534);
            // The aix(152879417) value is held by 152877555, 152879372 and 152880817.
            map[ResourceStrings.aix(152877555)] = ResourceStrings.aix(152879417);
            map[ResourceStrings.aix(152877562)] = ResourceStrings.aix(152877540);
            // The aix(152877338) key keeps 152877374.
            map[ResourceStrings.aix(152877338)] = ResourceStrings.aix(152877316);
            map[ResourceStrings.aix(152877338)] = ResourceStrings.aix(152877374);
            map[ResourceStrings.aix(152877397)] = ResourceStrings.aix(152877407);
            map[ResourceStrings.aix(152877439)] = ResourceStrings.aix(152888918);
            map[ResourceStrings.aix(152890234)] = ResourceStrings.aix(152890169);
            map[ResourceStrings.aix(152877418)] = ResourceStrings.aix(152877204);
            // The aix(152877233) value is shared by four keys: 152877191, 152877221, 152877299 and
            // 152877309.
            map[ResourceStrings.aix(152877191)] = ResourceStrings.aix(152877233);
            map[ResourceStrings.aix(152877221)] = ResourceStrings.aix(152877233);
            map[ResourceStrings.aix(152877230)] = ResourceStrings.aix(152877272);
            map[ResourceStrings.aix(152877299)] = ResourceStrings.aix(152877233);
            map[ResourceStrings.aix(152877309)] = ResourceStrings.aix(152877233);
            // The 152877286 key keeps 152877068. The 152877092 key moves from 152892944 to
            // 152877103, the same value the 152877125 key has.
            map[ResourceStrings.aix(152877286)] = ResourceStrings.aix(152877074);
            map[ResourceStrings.aix(152877286)] = ResourceStrings.aix(152877068);
            map[ResourceStrings.aix(152877092)] = ResourceStrings.aix(152892944);
            map[ResourceStrings.aix(152877092)] = ResourceStrings.aix(152877103);
            map[ResourceStrings.aix(152877125)] = ResourceStrings.aix(152877103);
            map[ResourceStrings.aix(152877135)] = ResourceStrings.aix(152877177);
            map[ResourceStrings.aix(152877970)] = ResourceStrings.aix(152877980);
            map[ResourceStrings.aix(152878005)] = ResourceStrings.aix(152878015);
            map[ResourceStrings.aix(152878037)] = ResourceStrings.aix(152878047);
            map[ResourceStrings.aix(152878031)] = ResourceStrings.aix(152878073);
            // The 152877845 and 152877861 keys are each set to 152877855 and then to 152877838.
            map[ResourceStrings.aix(152877845)] = ResourceStrings.aix(152877855);
            map[ResourceStrings.aix(152877845)] = ResourceStrings.aix(152877838);
            map[ResourceStrings.aix(152877861)] = ResourceStrings.aix(152877855);
            map[ResourceStrings.aix(152877861)] = ResourceStrings.aix(152877838);
            map[ResourceStrings.aix(152877870)] = ResourceStrings.aix(152877912);
            map[ResourceStrings.aix(152877950)] = ResourceStrings.aix(152877928);
            // The aix(152877710) key keeps 152877736.
            map[ResourceStrings.aix(152877710)] = ResourceStrings.aix(152877752);
            map[ResourceStrings.aix(152877710)] = ResourceStrings.aix(152877736);
            map[ResourceStrings.aix(152877786)] = ResourceStrings.aix(152877764);
            map[ResourceStrings.aix(152877817)] = ResourceStrings.aix(152877795);
            map[ResourceStrings.aix(152877591)] = ResourceStrings.aix(152877569);
            map[ResourceStrings.aix(152877629)] = ResourceStrings.aix(152877607);
            map[ResourceStrings.aix(152877658)] = ResourceStrings.aix(152877569);
            // The aix(152877636) key is written three times and ends with 152878491.
            map[ResourceStrings.aix(152877636)] = ResourceStrings.aix(152877681);
            map[ResourceStrings.aix(152877636)] = ResourceStrings.aix(152877672);
            map[ResourceStrings.aix(152877636)] = ResourceStrings.aix(152878491);
            map[ResourceStrings.aix(152878478)] = ResourceStrings.aix(152878520);
            // All three keys here map to the aix(152878550) value.
            map[ResourceStrings.aix(152878508)] = ResourceStrings.aix(152878550);
            map[ResourceStrings.aix(152878576)] = ResourceStrings.aix(152878550);
            map[ResourceStrings.aix(152878586)] = ResourceStrings.aix(152878550);
            map[ResourceStrings.aix(152878564)] = ResourceStrings.aix(152878574);
            map[ResourceStrings.aix(152878385)] = ResourceStrings.aix(152878395);
            map[ResourceStrings.aix(152878426)] = ResourceStrings.aix(152888658);
            // The aix(152889392) key is set to 152878404 and then back to 152889402, its value
            // from the top of the table.
            map[ResourceStrings.aix(152889392)] = ResourceStrings.aix(152878404);
            map[ResourceStrings.aix(152889392)] = ResourceStrings.aix(152889402);
            map[ResourceStrings.aix(152878452)] = ResourceStrings.aix(152878462);
            map[ResourceStrings.aix(152878233)] = ResourceStrings.aix(152878210);
            map[ResourceStrings.aix(152878269)] = ResourceStrings.aix(152878247);
            map[ResourceStrings.aix(152878272)] = ResourceStrings.aix(152888658);
            map[ResourceStrings.aix(152878282)] = ResourceStrings.aix(152878324);
            map[ResourceStrings.aix(152878316)] = ResourceStrings.aix(152878102);
            map[ResourceStrings.aix(152878095)] = ResourceStrings.aix(152878137);
            map[ResourceStrings.aix(152878126)] = ResourceStrings.aix(152878171);
            map[ResourceStrings.aix(152878200)] = ResourceStrings.aix(152878181);
            map[ResourceStrings.aix(152878976)] = ResourceStrings.aix(152878988);
            map[ResourceStrings.aix(152879059)] = ResourceStrings.aix(152888658);
            // Of the keys given 152879047 here, 152879068 and 152879087 keep it. The 152879077 key
            // ends with 152878574, and the 152878873 key ends with 152878851.
            map[ResourceStrings.aix(152879068)] = ResourceStrings.aix(152879047);
            map[ResourceStrings.aix(152879077)] = ResourceStrings.aix(152879047);
            map[ResourceStrings.aix(152879077)] = ResourceStrings.aix(152878574);
            map[ResourceStrings.aix(152879087)] = ResourceStrings.aix(152879047);
            map[ResourceStrings.aix(152878873)] = ResourceStrings.aix(152879047);
            map[ResourceStrings.aix(152878873)] = ResourceStrings.aix(152878851);
            map[ResourceStrings.aix(152878909)] = ResourceStrings.aix(152878887);
            // The aix(152878913) key keeps 152878949.
            map[ResourceStrings.aix(152878913)] = ResourceStrings.aix(152878923);
            map[ResourceStrings.aix(152878913)] = ResourceStrings.aix(152878949);
            // The 152878749 and 152878727 keys both end with 152878491, the same final value as
            // the 152877636 key.
            map[ResourceStrings.aix(152878749)] = ResourceStrings.aix(152880995);
            map[ResourceStrings.aix(152878749)] = ResourceStrings.aix(152877672);
            map[ResourceStrings.aix(152878749)] = ResourceStrings.aix(152878491);
            map[ResourceStrings.aix(152878727)] = ResourceStrings.aix(152877672);
            map[ResourceStrings.aix(152878727)] = ResourceStrings.aix(152878491);
            map[ResourceStrings.aix(152878769)] = ResourceStrings.aix(152878779);
            map[ResourceStrings.aix(152878767)] = ResourceStrings.aix(152880362);
            map[ResourceStrings.aix(152878808)] = ResourceStrings.aix(152878786);
            // These three writes leave the aix(152889420) key with 152878608.
            map[ResourceStrings.aix(152889420)] = ResourceStrings.aix(152889462);
            map[ResourceStrings.aix(152889420)] = ResourceStrings.aix(152878846);
            map[ResourceStrings.aix(152889420)] = ResourceStrings.aix(152878608);
            map[ResourceStrings.aix(152878592)] = ResourceStrings.aix(152878602);
            map[ResourceStrings.aix(152878628)] = ResourceStrings.aix(152878638);
            map[ResourceStrings.aix(152878656)] = ResourceStrings.aix(152878666);
            // Each key in this run is first given 152878696. The 152878689 key keeps that value,
            // while the 152875392 key goes on through 152875402 and ends with 152875428.
            map[ResourceStrings.aix(152878689)] = ResourceStrings.aix(152878696);
            map[ResourceStrings.aix(152875392)] = ResourceStrings.aix(152878696);
            map[ResourceStrings.aix(152875392)] = ResourceStrings.aix(152875402);
            map[ResourceStrings.aix(152875392)] = ResourceStrings.aix(152875428);
            // The 152875456, 152875499, 152875285, 152875295, 152875273, 152875315, 152875303 and
            // 152875345 keys all end with 152875402. Some of them pass through 152875466 on the
            // way.
            map[ResourceStrings.aix(152875456)] = ResourceStrings.aix(152878696);
            map[ResourceStrings.aix(152875456)] = ResourceStrings.aix(152875466);
            map[ResourceStrings.aix(152875456)] = ResourceStrings.aix(152875402);
            map[ResourceStrings.aix(152875499)] = ResourceStrings.aix(152878696);
            map[ResourceStrings.aix(152875499)] = ResourceStrings.aix(152875466);
            map[ResourceStrings.aix(152875499)] = ResourceStrings.aix(152875402);
            map[ResourceStrings.aix(152875285)] = ResourceStrings.aix(152878696);
            map[ResourceStrings.aix(152875285)] = ResourceStrings.aix(152875402);
            map[ResourceStrings.aix(152875295)] = ResourceStrings.aix(152878696);
            map[ResourceStrings.aix(152875295)] = ResourceStrings.aix(152875402);
            map[ResourceStrings.aix(152875273)] = ResourceStrings.aix(152878696);
            map[ResourceStrings.aix(152875273)] = ResourceStrings.aix(152875466);
            map[ResourceStrings.aix(152875273)] = ResourceStrings.aix(152875402);
            map[ResourceStrings.aix(152875315)] = ResourceStrings.aix(152878696);
            map[ResourceStrings.aix(152875315)] = ResourceStrings.aix(152875466);
            map[ResourceStrings.aix(152875315)] = ResourceStrings.aix(152875402);
            // The 152875325 key here and the 152875355 key below each receive four values and end
            // with 152875428.
            map[ResourceStrings.aix(152875325)] = ResourceStrings.aix(152878696);
            map[ResourceStrings.aix(152875325)] = ResourceStrings.aix(152875466);
            map[ResourceStrings.aix(152875325)] = ResourceStrings.aix(152875402);
            map[ResourceStrings.aix(152875325)] = ResourceStrings.aix(152875428);
            map[ResourceStrings.aix(152875303)] = ResourceStrings.aix(152878696);
            map[ResourceStrings.aix(152875303)] = ResourceStrings.aix(152875402);
            map[ResourceStrings.aix(152875345)] = ResourceStrings.aix(152878696);
            map[ResourceStrings.aix(152875345)] = ResourceStrings.aix(152875402);
            map[ResourceStrings.aix(152875355)] = ResourceStrings.aix(152878696);
            map[ResourceStrings.aix(152875355)] = ResourceStrings.aix(152875466);
            map[ResourceStrings.aix(152875355)] = ResourceStrings.aix(152875402);
            map[ResourceStrings.aix(152875355)] = ResourceStrings.aix(152875428);
            map[ResourceStrings.aix(152875333)] = ResourceStrings.aix(152875340);
            // The aix(152890015) key is set to 152875389 and then back to 152890222, the value it
            // has held since the top of the table.
            map[ResourceStrings.aix(152890015)] = ResourceStrings.aix(152875389);
            map[ResourceStrings.aix(152890015)] = ResourceStrings.aix(152890222);
            map[ResourceStrings.aix(152875155)] = ResourceStrings.aix(152875165);
            map[ResourceStrings.aix(152875149)] = ResourceStrings.aix(152875190);
            // These two writes leave the aix(152889452) key with 152875222.
            map[ResourceStrings.aix(152889452)] = ResourceStrings.aix(152890262);
            map[ResourceStrings.aix(152889452)] = ResourceStrings.aix(152875222);
            // The aix(152875206) key shares the 152889436 value with the 152893452 key.
            map[ResourceStrings.aix(152875206)] = ResourceStrings.aix(152889436);
            map[ResourceStrings.aix(152875250)] = ResourceStrings.aix(152875260);
            // The aix(152890252) key is set to 152875030 and then back to 152890294.
            map[ResourceStrings.aix(152890252)] = ResourceStrings.aix(152875030);
            map[ResourceStrings.aix(152890252)] = ResourceStrings.aix(152890294);
            // The aix(152875016) key shares the 152882163 value with the 152882121 key.
            map[ResourceStrings.aix(152875016)] = ResourceStrings.aix(152882163);
            // The aix(152875058) key ends with 152885270, the second of these two writes.
            map[ResourceStrings.aix(152875058)] = ResourceStrings.aix(152875066);
            map[ResourceStrings.aix(152875058)] = ResourceStrings.aix(152885270);
            // These three writes leave the aix(152889721) key with 152889699, the same value it
            // received at the top of the table.
            map[ResourceStrings.aix(152889721)] = ResourceStrings.aix(152885270);
            map[ResourceStrings.aix(152889721)] = ResourceStrings.aix(152875097);
            map[ResourceStrings.aix(152889721)] = ResourceStrings.aix(152889699);
            map[ResourceStrings.aix(152875130)] = ResourceStrings.aix(152892944);
            // This is the last write of the fill. When it finishes, map holds the final value for
            // every key, and Translate reads from that table.
            map[ResourceStrings.aix(152875108)] = ResourceStrings.aix(152875118);
        }
    }
}
