/*
 * Holds the ordered job list for one run. Inserting a job that is already in the list fails, using
 * Equals to compare. Reads and removals outside the list's range return null or false instead of
 * throwing. The append overload checks for a duplicate and then calls the positional one, which
 * checks again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EcrDataCtrl.Job
{
    class JobConstruction
    {
        /// <summary>
        /// ジョブのリスト
        /// </summary>
        private List<Job> _jobList;

        internal JobConstruction()
        {
            _jobList = new List<Job>();
        }

        internal int Count()
        {
            return _jobList.Count;
        }

        internal Job getJob(int index)
        {
            int listMaxIndex = _jobList.Count();
            if (index < 0 || listMaxIndex <= index)
            {
                // An out-of-range index gives null, so callers must check before reading
                // jobResult.
                return null;
            }

            Job res = _jobList[index];
            return res;
        }

        /// <summary>
        /// ジョブを末尾に追加する。
        /// </summary>
        /// <param name="job"></param>
        /// <returns></returns>
        internal bool insertJob(Job job)
        {
            if (isAlreadySameJob(job))
            {
                return false;
            }

            var lastIndex = _jobList.Count;
            return this.insertJob(lastIndex, job);
        }

        /// <summary>
        /// ジョブを指定の位置に挿入する。
        /// </summary>
        /// <param name="index"></param>
        /// <param name="job"></param>
        /// <returns></returns>
        internal bool insertJob(int index, Job job)
        {
            bool res = true;
            if (isAlreadySameJob(job))
            {
                return false;
            }

            // index must be between 0 and Count inclusive; otherwise List.Insert throws
            // ArgumentOutOfRangeException.
            _jobList.Insert(index, job);

            return res;
        }

        /// <summary>
        /// 指定した位置のジョブを削除する。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        internal bool removeJob(int index)
        {
            bool res = true;

            int listMaxIndex = _jobList.Count();
            if (0 <= index && index < listMaxIndex)
            {
                _jobList.RemoveAt(index);
            }
            else
            {
                res = false;
            }
            return res;
        }

        internal bool clear()
        {
            bool res = true;

            _jobList.Clear();

            return res;
        }


        internal bool isValidJob()
        {
            return true;
        }

        /// <summary>
        /// 登録済みの判定用データならtrueを返す。
        /// </summary>
        /// <param name="judge"></param>
        /// <returns>trueの場合は、重複登録である</returns>
        private bool isAlreadySameJob(Job judge)
        {
            bool res = false;

            foreach (Job isAlreadyJob in _jobList)
            {
                // Job has no Equals override, so this compares references: the same instance is
                // refused, but a new Job built around an equal command is not.
                if (isAlreadyJob.Equals(judge))
                {
                    res = true;
                    break;
                }
            }


            return res;
        }
    }
}
