/*
 * Tracks how many queues remain in each queue family and hands them out on request. The full
 * family list stays unchanged, while a cloned working array has its counts lowered as queues are
 * taken. Each request filters the working array by capability flags and ranks the matches with
 * CompareFamilies. Take then spreads the request over several families, while TryTakeSingleFamily
 * and TryTakeExplicit serve it from one family through TakeFirstFitting. Results report the
 * unchanged family record with the number taken, and each call shrinks what later calls can get.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Jallador.Rendering.Vulkan
{
    [Serializable]
    internal class QueueFamilyPool
    {
        internal QueueFamilyInfo[] allFamilies;
        internal QueueFamilyInfo[] available;

        public QueueFamilyPool(QueueFamilyInfo[] allFamilies)
        {
            this.allFamilies = allFamilies;
            // Clone gives a separate array, so replacing entries in available leaves allFamilies
            // unchanged.
            this.available = (QueueFamilyInfo[])allFamilies.Clone();
        }

        private static bool ContainsAll(QueueFlags flags, QueueFlags caps)
        {
            // True only when every bit of caps is set in flags; caps of None matches every family.
            return (flags & caps) == caps;
        }

        private static QueueFamilyInfo WithCount(QueueFamilyInfo family, int count)
        {
            return new QueueFamilyInfo(family.index, count, family.flags, family.minImgTransferGranularity, family.timestampBits);
        }

        private static int CompareFamilies(QueueFlags preferred, Tuple<int, QueueFamilyInfo> left, Tuple<int, QueueFamilyInfo> right)
        {
            var li = left.Item1;
            var l = left.Item2;
            var ri = right.Item1;
            var r = right.Item2;

            // Ranking: a family whose flags equal preferred exactly comes first, then the higher
            // numeric flag value, then more remaining queues, then the lower position in
            // available. So a family with exactly the requested flags beats one that also has
            // extra flags.
            if (l.flags == preferred && r.flags != preferred) return -1;
            else if (r.flags == preferred && l.flags != preferred) return 1;
            else if (l.flags > r.flags) return -1;
            else if (l.flags < r.flags) return 1;
            else if (l.count > r.count) return -1;
            else if (l.count < r.count) return 1;
            else return li.CompareTo(ri);
        }

        private FSharpList<Tuple<int, QueueFamilyInfo>> Candidates(Func<QueueFamilyInfo, bool> accept, QueueFlags preferred)
        {
            var indexed = new List<Tuple<int, QueueFamilyInfo>>();
            for (var i = 0; i < available.Length; i++)
            {
                if (accept(available[i]))
                {
                    // The position i in available is kept with each match so callers can write the
                    // lowered count back to the right slot.
                    indexed.Add(Tuple.Create(i, available[i]));
                }
            }

            return ListModule.SortWith(
                FuncConvert.FromFunc<Tuple<int, QueueFamilyInfo>, Tuple<int, QueueFamilyInfo>, int>((l, r) => CompareFamilies(preferred, l, r)),
                ListModule.OfSeq(indexed));
        }

        internal FSharpList<Tuple<QueueFamilyInfo, int>> Take(QueueFlags caps, int count)
        {
            var sorted = Candidates(a => ContainsAll(a.flags, caps), caps);

            var collected = new Dictionary<int, int>();
            var required = count;
            // Greedy: each ranked family gives either all its remaining queues or just what is
            // still required. For example, count 5 over families holding 2 and 4: the first drops
            // to 0 and gives 2, and the second drops to 1 and gives 3. If the matches hold too few
            // queues, the result totals less than count.
            foreach (var entry in sorted)
            {
                var position = entry.Item1;
                var family = entry.Item2;
                if (required > 0 && family.count > 0)
                {
                    if (family.count <= required)
                    {
                        available[position] = WithCount(family, 0);
                        collected[family.index] = family.count;
                        required = required - family.count;
                    }
                    else
                    {
                        available[position] = WithCount(family, family.count - required);
                        collected[family.index] = required;
                        required = 0;
                    }
                }
            }

            var result = new List<Tuple<QueueFamilyInfo, int>>();
            foreach (var kv in collected)
            {
                // Entries come from allFamilies by family index, so they carry the original
                // counts, not the reduced ones.
                result.Add(Tuple.Create(allFamilies[kv.Key], kv.Value));
            }
            return ListModule.OfSeq(result);
        }

        internal FSharpOption<Tuple<QueueFamilyInfo, int>> TryTakeSingleFamily(QueueFlags caps, int count)
        {
            var sorted = Candidates(a => ContainsAll(a.flags, caps), caps);
            return TakeFirstFitting(sorted, count);
        }

        internal FSharpOption<Tuple<QueueFamilyInfo, int>> TryTakeExplicit(QueueFlags min, QueueFlags notMax, int count)
        {
            // Accepts families that have all min flags and at least one flag outside notMax; the
            // ranking prefers an exact min match.
            var sorted = Candidates(a => ContainsAll(a.flags, min) && (a.flags & ~notMax) != QueueFlags.None, min);
            return TakeFirstFitting(sorted, count);
        }

        private FSharpOption<Tuple<QueueFamilyInfo, int>> TakeFirstFitting(FSharpList<Tuple<int, QueueFamilyInfo>> sorted, int count)
        {
            FSharpOption<Tuple<int, int>> result = null;
            foreach (var entry in sorted)
            {
                var position = entry.Item1;
                var family = entry.Item2;
                // Only the first family with enough queues is taken from; later entries are passed
                // over.
                if (result == null)
                {
                    if (family.count >= count)
                    {
                        available[position] = WithCount(family, family.count - count);
                        result = FSharpOption<Tuple<int, int>>.Some(Tuple.Create(family.index, count));
                    }
                }
            }

            if (result != null)
            {
                var familyIndex = result.Value.Item1;
                var taken = result.Value.Item2;
                return FSharpOption<Tuple<QueueFamilyInfo, int>>.Some(Tuple.Create(allFamilies[familyIndex], taken));
            }

            // Reached when no match has count queues left; with no matches at all the result is
            // None.
            if (sorted.IsEmpty)
            {
                return FSharpOption<Tuple<QueueFamilyInfo, int>>.None;
            }

            // Otherwise the top-ranked match gives up everything it has left, so the returned
            // number can be below count, even zero.
            var first = sorted.Head.Item2;
            available[first.index] = WithCount(first, 0);
            return FSharpOption<Tuple<QueueFamilyInfo, int>>.Some(Tuple.Create(allFamilies[first.index], first.count));
        }
    }
}
