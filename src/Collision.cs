/*
 * Axis-aligned box overlap tests that take top-left positions and sizes. Each uses strict
 * inequalities, so boxes whose edges only touch do not count. The variants differ in how they grow
 * or shrink the boxes.
 */
using Microsoft.Xna.Framework;

namespace Renvadex
{
	class Collision
	{
		public bool BlockHit (Vector2 pos1, Vector2 size1, Vector2 speed, Vector2 pos2, Vector2 size2)
		{
			// On the mud stage the horizontal lookahead is cut to a third; speed is a copied
			// struct, so the caller's value is unchanged.
			if (Game1.doro) {//ドロステージ
				speed.X = speed.X / 3;
			}

			// speed extends the first box's right and bottom edges toward where it will be next
			// frame.
			if (pos1.X + size1.X + speed.X > pos2.X && pos1.X < pos2.X + size2.X && pos1.Y + size1.Y + speed.Y > pos2.Y && pos1.Y < pos2.Y + size2.Y) {

				return true;

			}
			return false;
		}

		public bool PlayerHit (Vector2 pos1, Vector2 size1, Vector2 pos2, Vector2 size2)
		{
			// The boxes must overlap by more than 10 on each axis; two boxes overlapping by 5
			// horizontally miss.
			if (pos1.X + size1.X - 10 > pos2.X && pos1.X < pos2.X + size2.X - 10 && pos1.Y + size1.Y - 10 > pos2.Y && pos1.Y < pos2.Y + size2.Y - 10) {
				return true;
			}
			return false;
		}

		public bool BlockEnemyHit (Vector2 pos1, Vector2 size1, Vector2 pos2, Vector2 size2)
		{
			if (pos1.X + size1.X > pos2.X && pos1.X < pos2.X + size2.X && pos1.Y + size1.Y > pos2.Y && pos1.Y < pos2.Y + size2.Y) {
				return true;
			}
			return false;
		}

		public bool BaseHit (Vector2 pos1, Vector2 size1, Vector2 pos2, Vector2 size2)
		{
			if (pos1.X + size1.X > pos2.X && pos1.X < pos2.X + size2.X && pos1.Y + size1.Y > pos2.Y && pos1.Y < pos2.Y + size2.Y) {
				return true;
			}
			return false;
		}

		public bool LaserHit (Vector2 pos1, Vector2 size1, Vector2 pos2, Vector2 size2)
		{
			// The second box counts as 5 taller both above and below.
			if (pos1.X + size1.X > pos2.X && pos1.X < pos2.X + size2.X && pos1.Y + size1.Y > pos2.Y - 5f && pos1.Y < pos2.Y + size2.Y + 5f) {
				return true;
			} 
			return false;
		}

		public bool BlockHedHit (Vector2 pos1, Vector2 size1, Vector2 speed, Vector2 pos2, Vector2 size2)
		{
			if (Game1.doro) {//ドロステージ
				speed.X = speed.X / 3;
			}

			// Only the top 10 of the first box is tested.
			if (pos1.X + size1.X + speed.X > pos2.X && pos1.X < pos2.X + size2.X + 10 && pos1.Y + 10 > pos2.Y && pos1.Y < pos2.Y + size2.Y) {
				return true;

			}
			return false;
		}



	}
}
