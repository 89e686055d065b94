/*
 * Carries out list actions on the drawing objects behind HangerPoint items, opening each object
 * through the item's BlockId_. Callers pass a BindingList<object> whose items must be HangerPoint
 * instances, because SelectPoints, SetColor, DeletePoints and ZoomToPoint read BlockId_ without a
 * type check. SetColor and DeletePoints lock the document and open a fresh transaction for every
 * item, so each item's change is committed before the next item begins. DelList uses one lock and
 * one transaction to test all items, and ZoomToPoint acts only on the first item.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using System.Windows.Forms;
using Autodesk.AutoCAD.Windows;

using Autodesk.AutoCAD.Colors;

namespace App.Singletons
{
    internal sealed class PointCommands
    {
        private Document document;

        private List<HangerPoint> points;

        private List<HangerPoint> selectedPoints;

        /// <summary>
        /// The constructor does not assign this, so it is null until a caller sets it.
        /// </summary>
        public List<HangerPoint> SelectedPoints
        {
            get
            {
                return this.selectedPoints;
            }
            set
            {
                this.selectedPoints = value;
            }
        }

        public PointCommands(Document doc, List<HangerPoint> points)
        {
            this.points = points;
            this.document = doc;
        }

        public void HidePoints(BindingList<object> parameters)
        {
        }

        public void ShowPoints(BindingList<object> parameters)
        {
        }

        /// <summary>
        /// Clears the editor's pickfirst set, then fills it with the block ids of all given items
        /// in list order; an empty list leaves nothing selected.
        /// </summary>
        public void SelectPoints(BindingList<object> parameters)
        {
            using (Transaction transaction = this.document.TransactionManager.StartTransaction())
            {
                this.document.Editor.SetImpliedSelection(new ObjectId[0]);
                ObjectId[] array = new ObjectId[parameters.Count];
                for (int i = 0; i < parameters.Count; i++)
                {
                    // An item that is not a HangerPoint makes this cast yield null, and the next
                    // line then throws NullReferenceException.
                    HangerPoint point = parameters[i] as HangerPoint;
                    array[i] = point.BlockId_;
                }

                this.document.Editor.SetImpliedSelection(array);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Walks a block definition and sets each plain entity to colorIndex, recursing into the
        /// definition of every nested block reference instead of recolouring the reference itself.
        /// The result is the number of entities changed at all levels: a definition with two lines,
        /// one already at colorIndex, plus a nested block holding three differing entities, returns
        /// 1 + 3 = 4.
        /// </summary>
        private int ChangeNestedEntitiesToColor(ObjectId btrId, short colorIndex)
        {
            int num = 0;
            Database database = this.document.Database;
            Editor editor = this.document.Editor;
            Transaction transaction = this.document.TransactionManager.StartTransaction();
            try
            {
                foreach (ObjectId item in (BlockTableRecord)transaction.GetObject(btrId, OpenMode.ForRead))
                {
                    Entity entity;
                    if ((entity = (transaction.GetObject(item, OpenMode.ForRead) as Entity)) != null)
                    {
                        BlockReference blockReference;
                        if ((blockReference = (entity as BlockReference)) != null)
                        {
                            // Each recursive call starts its own transaction while this one is
                            // still open, so the inner transaction commits into this outer one.
                            num += this.ChangeNestedEntitiesToColor(blockReference.BlockTableRecord, colorIndex);
                        }
                        else
                        {
                            if (entity.ColorIndex != colorIndex)
                            {
                                num++;
                                // Entities are opened for read and upgraded only when their colour
                                // differs, then downgraded again, so unchanged entities are never
                                // opened for write.
                                entity.UpgradeOpen();
                                entity.ColorIndex = colorIndex;
                                entity.DowngradeOpen();
                            }
                        }
                    }
                }

                transaction.Commit();
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }

            return num;
        }

        /// <summary>
        /// Lets the user pick one colour and applies it to the block reference of every item;
        /// cancelling the dialog returns before any lock or transaction is taken.
        /// </summary>
        public void SetColor(BindingList<object> parameters)
        {
            Autodesk.AutoCAD.Windows.ColorDialog colorDialog = new Autodesk.AutoCAD.Windows.ColorDialog();
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            Database database = this.document.Database;
            Editor editor = this.document.Editor;
            for (int i = 0; i < parameters.Count; i++)
            {
                // Each item gets its own lock and transaction, so if a later item throws, earlier
                // items stay committed; the exception is not caught in this method.
                DocumentLock documentLock = this.document.LockDocument(DocumentLockMode.ProtectedAutoWrite, null, null, true);
                try
                {
                    Transaction transaction = database.TransactionManager.StartTransaction();
                    try
                    {
                        HangerPoint point = parameters[i] as HangerPoint;
                        BlockReference blockReference;
                        // An id that opens as something other than a BlockReference is skipped,
                        // but the transaction still commits, with no change.
                        if ((blockReference = (transaction.GetObject(point.BlockId_, OpenMode.ForRead) as BlockReference)) != null)
                        {
                            blockReference.UpgradeOpen();
                            blockReference.Color = colorDialog.Color;
                            // Each entity in the block definition is set to ByBlock so it shows
                            // the reference's new colour; the definition is shared, so the
                            // entities inside other references of the same block then show those
                            // references' own colours.
                            foreach (ObjectId item in (BlockTableRecord)transaction.GetObject(blockReference.BlockTableRecord, OpenMode.ForRead))
                            {
                                ((Entity)transaction.GetObject(item, OpenMode.ForWrite)).Color = Color.FromColorIndex(ColorMethod.ByBlock, 0);
                            }

                            // Attribute references belong to this reference alone and are also set
                            // to ByBlock, so the attribute text follows the same colour.
                            foreach (ObjectId item2 in blockReference.AttributeCollection)
                            {
                                ((AttributeReference)transaction.GetObject(item2, OpenMode.ForWrite)).Color = Color.FromColorIndex(ColorMethod.ByBlock, 0);
                            }
                        }

                        transaction.Commit();
                    }
                    finally
                    {
                        if (transaction != null)
                        {
                            transaction.Dispose();
                        }
                    }
                }
                finally
                {
                    if (documentLock != null)
                    {
                        documentLock.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Erases each item's block reference under its own lock and transaction. The catch sits
        /// outside the loop, so the first failure shows its message and ends the loop: with five
        /// items and a failure on the third, the first two stay erased and the last two are never
        /// tried.
        /// </summary>
        public void DeletePoints(BindingList<object> parameters)
        {
            try
            {
                for (int i = 0; i < parameters.Count; i++)
                {
                    DocumentLock documentLock = this.document.LockDocument(DocumentLockMode.ProtectedAutoWrite, null, null, true);
                    try
                    {
                        Transaction transaction = this.document.TransactionManager.StartTransaction();
                        try
                        {
                            HangerPoint point = parameters[i] as HangerPoint;
                            (transaction.GetObject(point.BlockId_, OpenMode.ForWrite) as Entity).Erase();
                            transaction.Commit();
                        }
                        finally
                        {
                            if (transaction != null)
                            {
                                transaction.Dispose();
                            }
                        }
                    }
                    finally
                    {
                        if (documentLock != null)
                        {
                            documentLock.Dispose();
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Returns the items whose object can no longer be opened, for example because it was
        /// erased, so a caller can drop them from its list. All checks share one lock and one
        /// transaction, and nothing is written.
        /// </summary>
        public List<object> DelList(BindingList<object> parameters)
        {
            List<object> list = new List<object>();
            DocumentLock documentLock = this.document.LockDocument(DocumentLockMode.ProtectedAutoWrite, null, null, true);
            List<object> result;
            try
            {
                using (Transaction transaction = this.document.TransactionManager.StartTransaction())
                {
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        HangerPoint point = parameters[i] as HangerPoint;
                        // The cast result is first used inside this try, so an item that is not a
                        // HangerPoint also throws here and ends up in the returned list.
                        try
                        {
                            DBObject dbObject = transaction.GetObject(point.BlockId_, OpenMode.ForRead);
                        }
                        catch
                        {
                            list.Add(parameters[i]);
                        }
                    }

                    transaction.Commit();
                }
                result = list;
            }
            finally
            {
                if (documentLock != null)
                {
                    documentLock.Dispose();
                }
            }

            return result;
        }

        /// <summary>
        /// Zooms to the geometric extents of the first item's block reference only. An empty list
        /// throws ArgumentOutOfRangeException at parameters[0], and an id that is not a
        /// BlockReference makes the cast throw InvalidCastException.
        /// </summary>
        public void ZoomToPoint(BindingList<object> parameters)
        {
            HangerPoint point = parameters[0] as HangerPoint;
            using (Transaction transaction = this.document.TransactionManager.StartTransaction())
            {
                BlockReference blockReference = (BlockReference)transaction.GetObject(point.BlockId_, OpenMode.ForRead);
                Extents3d extents = blockReference.GeometricExtents;
                JalreTec.DwgUtil.Zoom(this.document, extents.MinPoint, extents.MaxPoint, default(Point3d), 5.0);
                transaction.Commit();
            }
        }
    }
}
