/*
 * Holds a license number as six five-character blocks written with hyphens between them, compares
 * two numbers character by character, and checks them with a checksum. The string constructor
 * checks the overall shape. Initialize then rejects null blocks and replaces any block whose
 * length isn't five with "00000". IsCorrect rejects a number if any block is all zeros, then adds
 * up the Helper.Sum weights of blocks B through F and requires that total to equal SUM. The block
 * getters return a fresh "00000" array when the backing field is null, as in
 * default(LicenseNumber), so every read path sees five characters.
 */
namespace Zendetor.License
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    [TypeConverter(typeof(LicenseNumberConverter))]
    public struct LicenseNumber
    {
        /// <summary>
        /// The total that IsCorrect requires for the weights of blocks B through F; block A doesn't
        /// count toward it.
        /// </summary>
        private const int SUM = 40;

        public static bool operator ==(LicenseNumber a, LicenseNumber b)
        {
            // Goes through the block properties, so a default instance with null fields compares
            // equal to Empty.
            return a.Equals(b);
        }

        public static bool operator !=(LicenseNumber a, LicenseNumber b)
        {
            return !a.Equals(b);
        }

        /// <summary>
        /// Set by the static constructor to six "00000" blocks, so IsCorrect returns false for it.
        /// </summary>
        public static LicenseNumber Empty;
        static LicenseNumber()
        {
            Empty = new LicenseNumber
            {
                BlockA = new[] { '0', '0', '0', '0', '0' },
                BlockB = new[] { '0', '0', '0', '0', '0' },
                BlockC = new[] { '0', '0', '0', '0', '0' },
                BlockD = new[] { '0', '0', '0', '0', '0' },
                BlockE = new[] { '0', '0', '0', '0', '0' },
                BlockF = new[] { '0', '0', '0', '0', '0' }
            };
        }

        #region ctors
        /// <summary>
        /// Инициализирует новый экземпляр структуры <c>LicenseNumber</c>, используя переданное значение.
        /// </summary>
        /// <param name="number"></param>
        public LicenseNumber(string number)
        {
            // A struct constructor must assign every field before it can call an instance method
            // such as Initialize, which then overwrites these zeros.
            _blockA = new[] { '0', '0', '0', '0', '0' };
            _blockB = new[] { '0', '0', '0', '0', '0' };
            _blockC = new[] { '0', '0', '0', '0', '0' };
            _blockD = new[] { '0', '0', '0', '0', '0' };
            _blockE = new[] { '0', '0', '0', '0', '0' };
            _blockF = new[] { '0', '0', '0', '0', '0' };

            var blocks = number.Split('-');
            // 35 is six blocks of five plus five hyphens. Only the total length and the segment
            // count are checked here, so "ABCD-ABCDEF-..." passes with blocks of 4 and 6
            // characters; Initialize then turns both into "00000". A null number fails at Split
            // before this check runs.
            if (number.Length != 35 || blocks.Length != 6)
            {
                throw new LicenseIncorrectException();
            }
            // ToCharArray returns a new array, never null, so on this path Initialize only acts on
            // the block lengths.
            Initialize(blocks[0].ToCharArray(), 
                blocks[1].ToCharArray(),
                blocks[2].ToCharArray(),
                blocks[3].ToCharArray(),
                blocks[4].ToCharArray(),
                blocks[5].ToCharArray());
        }

        /// <summary>
        /// Инициализирует новый экземпляр структуры <c>LicenseNumber</c>, используя переданное значение.
        /// </summary>
        /// <param name="blockA"></param>
        /// <param name="blockB"></param>
        /// <param name="blockC"></param>
        /// <param name="blockD"></param>
        /// <param name="blockE"></param>
        /// <param name="blockF"></param>
        public LicenseNumber(char[] blockA
            , char[] blockB
            , char[] blockC
            , char[] blockD
            , char[] blockE
            , char[] blockF)
            : this(new string(blockA),
            new string(blockB),
            new string(blockC),
            new string(blockD),
            new string(blockE),
            new string(blockF))
        {

        }

        /// <summary>
        /// Joins the blocks with hyphens and reuses the string parsing. A block that contains '-'
        /// changes the segment count and is rejected.
        /// </summary>
        public LicenseNumber(string blockA
            , string blockB
            , string blockC
            , string blockD
            , string blockE
            , string blockF)
            : this($"{blockA}-{blockB}-{blockC}-{blockD}-{blockE}-{blockF}")
        {

        }
        #endregion

        #region properties
        /// <summary>
        /// The getter hands out the stored array itself, so a caller can change the block in place.
        /// When the field is null, each call makes a new zero array.
        /// </summary>
        public char[] BlockA
        {
            get { return _blockA ?? new[] { '0', '0', '0', '0', '0' }; }
            set { _blockA = value; }
        }

        public char[] BlockB
        {
            get { return _blockB ?? new[] { '0', '0', '0', '0', '0' }; }
            set { _blockB = value; }
        }

        public char[] BlockC
        {
            get { return _blockC ?? new[] { '0', '0', '0', '0', '0' }; }
            set { _blockC = value; }
        }

        public char[] BlockD
        {
            get { return _blockD ?? new[] { '0', '0', '0', '0', '0' }; }
            set { _blockD = value; }
        }

        public char[] BlockE
        {
            get { return _blockE ?? new[] { '0', '0', '0', '0', '0' }; }
            set { _blockE = value; }
        }

        public char[] BlockF
        {
            get { return _blockF ?? new[] { '0', '0', '0', '0', '0' }; }
            set { _blockF = value; }
        }
        #endregion

        #region methods

        /// <summary>
        /// Compares the six blocks joined into one sequence, first by length and then element by
        /// element. Two numbers whose blocks split differently but hold the same characters in
        /// order are therefore equal.
        /// </summary>
        public bool Equals(LicenseNumber test)
        {
            IEnumerable<char> a = BlockA
                .Concat(BlockB)
                .Concat(BlockC)
                .Concat(BlockD)
                .Concat(BlockE)
                .Concat(BlockF);
            IEnumerable<char> b = test.BlockA
                .Concat(test.BlockB)
                .Concat(test.BlockC)
                .Concat(test.BlockD)
                .Concat(test.BlockE)
                .Concat(test.BlockF);

            if (a.Count() != b.Count())
            {
                return false;
            }

            for (int i = 0; i < a.Count(); i++)
            {
                if (a.ElementAt(i) != b.ElementAt(i))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false as soon as any block, including A, is exactly "00000". That covers blocks
        /// that Initialize replaced because of a bad length.
        /// </summary>
        public bool IsCorrect()
        {
            char[][] blocks = {BlockA,BlockB,BlockC,BlockD,BlockE,BlockF };
            foreach (var block in blocks)
            {
                if (new string(block) == "00000")
                {
                    return false;
                }
            }
            // Block A is left out of the checksum. Each block adds between 0 and 20, so 40 needs
            // weighted characters spread over at least two of the five blocks.
            var sum = Helper.Sum(BlockB)
                      + Helper.Sum(BlockC) 
                      + Helper.Sum(BlockD)
                      + Helper.Sum(BlockE)
                      + Helper.Sum(BlockF);
            return SUM == sum;
        }


        /// <summary>
        /// For five-character blocks this output has length 35 and six segments, so passing it back
        /// to the string constructor rebuilds the same blocks.
        /// </summary>
        public override string ToString()
        {
            return $"{new string(BlockA)}-{new string(BlockB)}-{new string(BlockC)}-{new string(BlockD)}-{new string(BlockE)}-{new string(BlockF)}";
        }
        #endregion

        #region helpers
        /// <summary>
        /// Null blocks throw, while blocks of the wrong length become zeros. The second case isn't
        /// an error here; IsCorrect reports it later.
        /// </summary>
        private void Initialize(char[] blockA
            , char[] blockB
            , char[] blockC
            , char[] blockD
            , char[] blockE
            , char[] blockF)
        {
            if (blockA == null)
            {
                throw new ArgumentNullException(nameof(blockA));
            }
            if (blockB == null)
            {
                throw new ArgumentNullException(nameof(blockB));
            }
            if (blockC == null)
            {
                throw new ArgumentNullException(nameof(blockC));
            }
            if (blockD == null)
            {
                throw new ArgumentNullException(nameof(blockD));
            }
            if (blockE == null)
            {
                throw new ArgumentNullException(nameof(blockE));
            }
            if (blockF == null)
            {
                throw new ArgumentNullException(nameof(blockF));
            }

            // Replacing the block with zeros instead of throwing means a malformed block shows up
            // only as IsCorrect returning false.
            if (blockA.Length != 5)
            {
                blockA = new[] { '0', '0', '0', '0', '0' };
            }
            if (blockB.Length != 5)
            {
                blockB = new[] { '0', '0', '0', '0', '0' };
            }
            if (blockC.Length != 5)
            {
                blockC = new[] { '0', '0', '0', '0', '0' };
            }
            if (blockD.Length != 5)
            {
                blockD = new[] { '0', '0', '0', '0', '0' };
            }
            if (blockE.Length != 5)
            {
                blockE = new[] { '0', '0', '0', '0', '0' };
            }
            if (blockF.Length != 5)
            {
                blockF = new[] { '0', '0', '0', '0', '0' };
            }

            // The arrays are stored without copying, so whoever passed them still shares them with
            // this instance.
            _blockA = blockA;
            _blockB = blockB;
            _blockC = blockC;
            _blockD = blockD;
            _blockE = blockE;
            _blockF = blockF;
        }
        #endregion
        private char[] _blockA;
        private char[] _blockB;
        private char[] _blockC;
        private char[] _blockD;
        private char[] _blockE;
        private char[] _blockF;
        /// <summary>
        /// Gives a block a weight according to which of the two character sets its characters
        /// belong to.
        /// </summary>
        internal static class Helper
        {
            internal static int Sum(char[] block)
            {
                // Each character is tested against both sets. The sets share no character, so each
                // character adds 4, 2 or 0. For example, "AQ3W0" scores 0+4+2+2+0 = 8.
                var key1 = new[] { 'Q', 'R', 'U', 'S', 'G', 'K', 'X', 'B', '2', '5', '8' };
                var key2 = new[] { 'W', 'T', 'P', 'D', 'H', 'L', 'C', 'N', '3', '6', '9' };
                var sum = 0;
                foreach (var c in block)
                {
                    foreach (var k in key1)
                    {
                        if (c == k)
                        {
                            sum += 4;
                        }
                    }
                    foreach (var k in key2)
                    {
                        if (c == k)
                        {
                            sum += 2;
                        }
                    }
                }
                // The result is even and runs from 0 to 20 for a five-character block. An empty
                // block gives 0.
                return sum;
            }
        }
    }
}
