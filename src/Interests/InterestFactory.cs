/*
 * Creates one of three interest variants, chosen at random on each call to getRandomInterest.
 */
using System;

using UnityEngine.UI;
using UnityEngine;

namespace Interests
{
    public class InterestFactory
    {
        public InterestFactory(){}
        public Interest getRandomInterest()
        {
            Interest ret;
            // The integer overload of Random.Range excludes its upper bound, so this yields 1, 2
            // or 3 with equal chance.
            switch(UnityEngine.Random.Range(1, 4))
            {
                case 1:
                    ret = new Interest1();
                    break;
                case 2:
                    ret = new Interest2();
                    break;
                case 3:
                    ret = new Interest3();
                    break;
                default:
                    ret = new Interest1();
                    break;
            }
            return ret;
        }
    }
}
