/*
 * These tests cover PIMAccountCollection look-ups by name and by position, and show that a name
 * match wins when both fit. Unknown names, out-of-range positions and a null index give null from
 * Item and false from isItem. The last test checks that Add, Remove and Count work together, and
 * that both foreach and _NewEnum return items in insertion order.
 */
using System.Collections;
using System.Collections.Generic;
using Xunit;

namespace Proxy.Identity.PIMInterfaceAbstract.Tests
{
    public class PIMAccountCollectionTests
    {
        /// <summary>
        /// Derives the name, friendly name, email and ID from one name, so each account is distinct
        /// and easy to identify.
        /// </summary>
        private static PIMAccount Account(string name)
        {
            return new PIMAccount(name, "Staff", name + " (friendly)", name + "@example.test", "id-" + name, false);
        }

        [Fact]
        public void ItemFindsAnAccountByNameAndByPosition()
        {
            PIMAccount alice = Account("alice");
            PIMAccount bob = Account("bob");
            PIMAccountCollection collection = new PIMAccountCollection(new[] { alice, bob });

            Assert.Same(bob, collection.Item("bob"));
            Assert.Same(alice, collection.Item(0));
            Assert.True(collection.isItem("alice"));
            Assert.True(collection.isItem(1));
        }

        [Fact]
        public void ANameMatchComesBeforeAPosition()
        {
            PIMAccount first = Account("first");
            PIMAccount named1 = Account("1");
            PIMAccountCollection collection = new PIMAccountCollection(new[] { named1, first });

            // Position 1 would give "first", but the account named "1" sits at position 0. Getting
            // named1 back proves the name match is tried first.
            Assert.Same(named1, collection.Item(1));
        }

        [Theory]
        [InlineData("nobody")]
        [InlineData("0")]
        [InlineData(-1)]
        [InlineData(2)]
        [InlineData(null)]
        public void UnknownNameOutOfRangePositionOrNullIndexFindsNothing(object index)
        {
            PIMAccountCollection collection = new PIMAccountCollection(new[] { Account("alice"), Account("bob") });

            // "nobody" names no account. The string "0" is not read as a position because no
            // account is named "0". Positions -1 and 2 fall outside the two items, and null
            // matches nothing. In every case the result is null and isItem is false, with no
            // exception.
            Assert.Null(collection.Item(index));
            Assert.False(collection.isItem(index));
        }

        [Fact]
        public void AddRemoveCountAndEnumerationInOrder()
        {
            PIMAccount alice = Account("alice");
            PIMAccount bob = Account("bob");
            PIMAccount carol = Account("carol");
            PIMAccountCollection collection = new PIMAccountCollection();

            collection.Add(alice);
            collection.Add(bob);
            collection.Add(carol);
            // Removing bob leaves alice and carol in their original relative order.
            collection.Remove(bob);

            Assert.Equal(2, collection.Count);
            Assert.False(collection.isItem("bob"));

            List<PIMAccount> seen = new List<PIMAccount>();
            foreach (PIMAccount account in collection)
            {
                seen.Add(account);
            }
            Assert.Equal(new[] { alice, carol }, seen);

            // The non-generic enumerator walks the same order and stops after carol.
            IEnumerator e = collection._NewEnum();
            Assert.True(e.MoveNext());
            Assert.Same(alice, e.Current);
            Assert.True(e.MoveNext());
            Assert.Same(carol, e.Current);
            Assert.False(e.MoveNext());
        }
    }
}
