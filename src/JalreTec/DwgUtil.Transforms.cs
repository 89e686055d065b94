/*
 * Moves, copies, rotates and mirrors drawing entities, and collects entity ids by layer or group,
 * optionally split into dimensions and other geometry. Each edit method builds one Matrix3d before
 * touching the database, then opens a transaction through DBTransMrg, locks the document, applies
 * the matrix to each entity via EntTransform.Transform, calls Db2Data.WriteData and commits. A
 * caught exception shows a message, aborts and yields false, and a finally block disposes the
 * transaction. The id collectors use the same transaction and lock pattern but only read,
 * returning whatever ids they have gathered even when they fail.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Collections;
using System.Windows.Forms;

namespace JalreTec
{
    public partial class DwgUtil
    {
        #region 移动
        /// <summary>
        /// 移动选择的图元
        /// </summary>
        /// <param name="doc">当前文件</param>
        /// <param name="objectIds">当前图元数组</param>
        /// <param name="offset">偏移值</param>
        /// <param name="direction">偏移方向</param>
        public static bool MoveEnts(Document doc, ObjectId[] objectIds, double offset, Vector3d direction)
        {
            // The offset is direction scaled by offset, stored as a point. Direction is not
            // normalized, so its length scales the distance: direction (2,0,0) with offset 5 gives
            // (10,0,0), not (5,0,0).
            Point3d offsetPoint = new Point3d(0.0 + direction.X * offset, 0.0 + direction.Y * offset, 0.0 + direction.Z * offset);
            // Mapping the world axes at the origin onto the same axes at offsetPoint changes no
            // orientation, so the matrix is a pure translation by the vector from the origin to
            // offsetPoint.
            Matrix3d oriMat = Matrix3d.AlignCoordinateSystem(
                Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis,
                offsetPoint, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis);

            // The transaction is started before the try, so a failure here is not caught by the
            // handler below and returns no false.
            Transaction tran = DBTransMrg.StartTransaction(doc.Database);
            try
            {
                BlockTable bt = (BlockTable)tran.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                // The lock covers every write and the commit, and is released only when the using
                // block exits, after Commit.
                using (doc.LockDocument())
                {
                    for (int i = 0; i < objectIds.Length; i++)
                    {
                        // Each id is opened for write and cast to Entity. A non-entity id throws,
                        // and the catch aborts the whole transaction, so entities already
                        // transformed in this loop are not moved either.
                        Entity ent = (Entity)tran.GetObject(objectIds[i], OpenMode.ForWrite);
                        EntTransform.Transform(ent, oriMat);
                    }
                    // WriteData runs inside the still-open transaction before Commit, so if it
                    // throws, the moves are aborted with it.
                    Db2Data.WriteData(doc.Database);
                    DBTransMrg.Commit(tran);
                }
            }
            catch (System.Exception)
            {
                // The message is shown before the abort, and false tells the caller that nothing
                // was committed.
                UtilMessage.ShowErrorMessage(doc.Editor, Res._10250);
                DBTransMrg.Abort(tran);
                return false;
            }
            finally
            {
                // Dispose runs after a commit, after an abort and after any early return, so the
                // transaction is closed on every path out of the try.
                if (tran != null)
                    DBTransMrg.Dispose(tran);
            }
            return true;
        }
        /// <summary>
        /// 批量复制选择的图元
        /// </summary>
        /// <param name="doc">当前文件</param>
        /// <param name="layers">图层集</param>
        /// <param name="offset">偏移值</param>
        /// <param name="direction">偏移方向</param>
        /// <returns>是否成功</returns>
        public static bool CopyEnts(Document doc, ArrayList layers, double offset, Vector3d direction)
        {
            // 计算偏移的距离和方向
            Point3d offsetPoint = new Point3d(0.0 + direction.X * offset, 0.0 + direction.Y * offset, 0.0 + direction.Z * offset);
            // 偏移图元所绕的基坐标系变换矩阵
            Matrix3d oriMat = Matrix3d.AlignCoordinateSystem(
                Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis,
                offsetPoint, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis);

            // Shares the translation pattern of MoveEnts, but leaves the originals in place and
            // appends transformed clones.
            Transaction tran = DBTransMrg.StartTransaction(doc.Database);
            try
            {
                BlockTable bt = (BlockTable)tran.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                using (doc.LockDocument())
                {
                    // Each layers element is cast to string by the foreach; a non-string element
                    // throws and ends in the catch below.
                    foreach (string layer in layers)
                    {
                        // The filter matches entities by layer name only, with no type
                        // restriction, so every entity on that layer is copied.
                        SelectionFilter sf = ObjSelect.GetSelFilter(new TypedValue[] {
                            new TypedValue((int)DxfCode.LayerName, layer)});
                        // SelectAll searches the whole drawing for each layer, one call per layer.
                        PromptSelectionResult psr = doc.Editor.SelectAll(sf);
                        if (psr.Status != PromptStatus.OK)
                        {
                            // The message is built from the layer name between two resource
                            // strings.
                            UtilMessage.ShowErrorMessage(doc.Editor, Res._10320 + layer + Res._10321);
                            // Returning here skips Commit, so the finally block disposes an
                            // uncommitted transaction. Clones appended for earlier layers are then
                            // not kept.
                            return false;
                        }
                        // 遍历图元集
                        foreach (ObjectId id in psr.Value.GetObjectIds())
                        {
                            // The source is opened only for read; it is never modified, only
                            // cloned.
                            Entity entity = (Entity)tran.GetObject(id, OpenMode.ForRead);
                            // Clone yields an object that is not yet in the database, so
                            // transforming it does not affect the original.
                            Entity newEnt = (Entity)entity.Clone();
                            // 转换克隆的图元
                            EntTransform.Transform(newEnt, oriMat);
                            // The clone is appended to the block that owns the original, so a copy
                            // of a model-space entity lands in model space and a copy inside a
                            // block definition stays in that block.
                            ObjectId idnew = (ObjectId)((BlockTableRecord)tran.GetObject(entity.BlockId, OpenMode.ForWrite)).AppendEntity(newEnt);
                            // The entity is already appended at this point, so DimRelation.Add
                            // receives an entity that has an object id.
                            DimRelation.Add(tran, newEnt, true);
                        }
                    }

                    // Runs only after every layer has been copied without error.
                    Db2Data.WriteData(doc.Database);
                    DBTransMrg.Commit(tran);
                }
            }
            catch (System.Exception)
            {
                // The user's answer to the prompt does not change the outcome: the transaction is
                // aborted and false is returned.
                System.Windows.Forms.DialogResult dr = UtilMessage.ShowOKOrCancel(Res._10330);
                DBTransMrg.Abort(tran);
                return false;
            }
            finally
            {
                if (tran != null)
                    DBTransMrg.Dispose(tran);
            }
            return true;
        }

        /// <summary>
        /// 手动选择的图元复制
        /// </summary>
        /// <param name="doc">当前文件</param>
        /// <param name="objectIds">图元集</param>
        /// <param name="offset">偏移值</param>
        /// <param name="direction">偏移方向</param>
        /// <returns>是否成功</returns>
        public static bool CopyEnts(Document doc, ObjectIdCollection objectIds, double offset, Vector3d direction)
        {
            // 计算偏移的距离和方向
            Point3d offsetPoint = new Point3d(0.0 + direction.X * offset, 0.0 + direction.Y * offset, 0.0 + direction.Z * offset);
            // 偏移图元所绕的基坐标系变换矩阵
            Matrix3d oriMat = Matrix3d.AlignCoordinateSystem(
                Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis,
                offsetPoint, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis);

            // Same steps as the layer-based overload, but the ids come from the caller, so there
            // is no selection step and no per-layer failure path.
            Transaction tran = DBTransMrg.StartTransaction(doc.Database);
            try
            {
                BlockTable bt = (BlockTable)tran.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                using (doc.LockDocument())
                {
                    // Each id is expected to be an entity; anything else fails the cast and aborts
                    // all copies.
                    foreach (ObjectId id in objectIds)
                    {
                        Entity entity = (Entity)tran.GetObject(id, OpenMode.ForRead);
                        Entity newEnt = (Entity)entity.Clone();
                        // 转换克隆的图元
                        EntTransform.Transform(newEnt, oriMat);
                        // The owner block is opened for write once per entity, inside the same
                        // transaction.
                        ObjectId idnew = (ObjectId)((BlockTableRecord)tran.GetObject(entity.BlockId, OpenMode.ForWrite)).AppendEntity(newEnt);
                        // 尺寸关联
                        DimRelation.Add(tran, newEnt, true);
                    }
                    // Reached only when every clone was appended; the commit makes all copies
                    // visible together.
                    Db2Data.WriteData(doc.Database);
                    DBTransMrg.Commit(tran);
                }
            }
            catch (System.Exception)
            {
                // Any exception in the loop, cast or write lands here, and no copy is kept.
                UtilMessage.ShowErrorMessage(doc.Editor, Res._10350);
                DBTransMrg.Abort(tran);
                return false;

            }
            finally
            {
                if (tran != null)
                    DBTransMrg.Dispose(tran);
            }
            return true;
        }

        /// <summary>
        /// 手动选择的图元复制
        /// </summary>
        /// <param name="doc">当前文件</param>
        /// <param name="objectIds">图元数组</param>
        /// <param name="offset">偏移值</param>
        /// <param name="direction">偏移方向</param>
        /// <returns>是否成功</returns>
        public static bool CopyEnts(Document doc, ObjectId[] objectIds, double offset, Vector3d direction)
        {
            // 计算偏移的距离和方向
            Point3d offsetPoint = new Point3d(0.0 + direction.X * offset, 0.0 + direction.Y * offset, 0.0 + direction.Z * offset);
            // 偏移图元所绕的基坐标系变换矩阵
            Matrix3d oriMat = Matrix3d.AlignCoordinateSystem(
                Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis,
                offsetPoint, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis);

            // Identical to the ObjectIdCollection overload apart from taking an array; an empty
            // array commits a transaction that made no changes and returns true.
            Transaction tran = DBTransMrg.StartTransaction(doc.Database);
            try
            {
                BlockTable bt = (BlockTable)tran.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                using (doc.LockDocument())
                {
                    for (int i = 0; i < objectIds.Length; i++)
                    {
                        // Opened for read: the source stays unchanged and only its clone is
                        // transformed.
                        Entity entity = (Entity)tran.GetObject(objectIds[i], OpenMode.ForRead);
                        Entity newEnt = (Entity)entity.Clone();
                        // 转换克隆的图元
                        EntTransform.Transform(newEnt, oriMat);
                        // The clone goes into the original entity's owner block, not always model
                        // space.
                        ObjectId idnew = (ObjectId)((BlockTableRecord)tran.GetObject(entity.BlockId, OpenMode.ForWrite)).AppendEntity(newEnt);
                        // 尺寸关联
                        DimRelation.Add(tran, newEnt, true);

                    }

                    // Runs only after all clones were transformed and appended.
                    Db2Data.WriteData(doc.Database);
                    DBTransMrg.Commit(tran);
                }
            }
            catch (System.Exception)
            {
                // Uses the same message as the collection overload, so callers cannot tell the two
                // apart from the message.
                UtilMessage.ShowErrorMessage(doc.Editor, Res._10350);
                DBTransMrg.Abort(tran);
                return false;
            }
            finally
            {
                if (tran != null)
                    DBTransMrg.Dispose(tran);
            }
            return true;
        }
        #endregion

        #region 旋转
        /// <summary>
        /// 批量旋转选择的图元
        /// </summary>
        /// <param name="doc">当前文件</param>
        /// <param name="layers">图层集</param>
        /// <param name="basePoint">旋转中心</param>
        /// <param name="startDirection">起始方向</param>
        /// <param name="endDirection">结束方向</param>
        /// <returns>是否成功</returns>
        public static bool RotateEnts(Document doc, ArrayList layers, Point3d basePoint, Vector3d startDirection, Vector3d endDirection)
        {
            // 绕此点旋转图元的变换矩阵
            Matrix3d BaseMat = RotationFromTo(startDirection, endDirection, basePoint);

            // The rotation matrix is computed once and applied to every entity on every listed
            // layer.
            Transaction tran = DBTransMrg.StartTransaction(doc.Database);
            try
            {
                // The block table is opened for read inside the same transaction before the
                // document is locked.
                BlockTable bt = (BlockTable)tran.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                using (doc.LockDocument())
                {
                    // Layers are processed in list order; each is selected and rotated before the
                    // next is selected.
                    foreach (string layer in layers)
                    {
                        SelectionFilter sf = ObjSelect.GetSelFilter(new TypedValue[] {
                            new TypedValue((int)DxfCode.LayerName, layer)});
                        // SelectAll is filtered by layer name, so entities on that layer in any
                        // space are returned.
                        PromptSelectionResult psr = doc.Editor.SelectAll(sf);
                        if (psr.Status != PromptStatus.OK)
                        {
                            // Returning here skips Commit, so rotations already applied for
                            // earlier layers are discarded when the transaction is disposed.
                            UtilMessage.ShowErrorMessage(doc.Editor, Res._10320 + layer + Res._10321);
                            return false;
                        }
                        // 遍历图元集
                        foreach (ObjectId id in psr.Value.GetObjectIds())
                        {
                            // Entities are rotated in place, opened for write one at a time.
                            EntTransform.Transform((Entity)tran.GetObject(id, OpenMode.ForWrite), BaseMat);
                        }
                    }
                    // Reached only when every listed layer gave an OK selection.
                    Db2Data.WriteData(doc.Database);
                    DBTransMrg.Commit(tran);
                }
            }
            catch (System.Exception)
            {
                // The catch message differs from the per-layer message above in having no layer
                // name.
                UtilMessage.ShowErrorMessage(doc.Editor, Res._10320);
                DBTransMrg.Abort(tran);
                return false;
            }
            finally
            {
                if (tran != null)
                    DBTransMrg.Dispose(tran);
            }
            return true;
        }
        /// <summary>
        /// 手动选择的图元旋转
        /// </summary>
        /// <param name="doc">当前文件</param>
        /// <param name="objectIds">图元数组</param>
        /// <param name="basePoint">旋转中心</param>
        /// <param name="startDirection">起始方向</param>
        /// <param name="endDirection">结束方向</param>
        /// <returns>是否成功</returns>
        public static bool RotateEnts(Document doc, ObjectIdCollection objectIds, Point3d basePoint, Vector3d startDirection, Vector3d endDirection)
        {
            // 绕此点旋转图元的变换矩阵
            Matrix3d BaseMat = RotationFromTo(startDirection, endDirection, basePoint);

            // Same in-place rotation as the layer overload, but over caller-supplied ids.
            Transaction tran = DBTransMrg.StartTransaction(doc.Database);
            try
            {
                // The block table is opened before the document lock is taken.
                BlockTable bt = (BlockTable)tran.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                using (doc.LockDocument())
                {
                    // A non-entity id fails the cast and aborts every rotation in this call.
                    foreach (ObjectId id in objectIds)
                    {
                        EntTransform.Transform((Entity)tran.GetObject(id, OpenMode.ForWrite), BaseMat);
                    }
                    // WriteData and Commit run only once the whole loop has finished without
                    // error.
                    Db2Data.WriteData(doc.Database);
                    DBTransMrg.Commit(tran);
                }
            }
            catch (System.Exception)
            {
                // Any exception in the loop leaves every entity unrotated.
                UtilMessage.ShowErrorMessage(doc.Editor, Res._10310);
                DBTransMrg.Abort(tran);
                return false;
            }
            finally
            {
                if (tran != null)
                    DBTransMrg.Dispose(tran);
            }
            return true;
        }
        /// <summary>
        /// 手动选择的图元旋转
        /// </summary>
        /// <param name="doc">当前文件</param>
        /// <param name="objectIds">图元数组</param>
        /// <param name="basePoint">旋转中心</param>
        /// <param name="startDirection">起始方向</param>
        /// <param name="endDirection">结束方向</param>
        /// <returns>是否成功</returns>
        public static bool RotateEnts(Document doc, ObjectId[] objectIds, Point3d basePoint, Vector3d startDirection, Vector3d endDirection)
        {
            // 绕此点旋转图元的变换矩阵
            Matrix3d BaseMat = RotationFromTo(startDirection, endDirection, basePoint);

            // Array form of the collection overload with the same rules: all or nothing, true on
            // success.
            Transaction tran = DBTransMrg.StartTransaction(doc.Database);
            try
            {
                // The block table is opened for read before the lock is taken, as in the other
                // methods.
                BlockTable bt = (BlockTable)tran.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                using (doc.LockDocument())
                {
                    // Each entity is opened for write and rotated in place.
                    for (int i = 0; i < objectIds.Length; i++)
                    {
                        EntTransform.Transform((Entity)tran.GetObject(objectIds[i], OpenMode.ForWrite), BaseMat);
                    }

                    // Runs after every entity has been rotated.
                    Db2Data.WriteData(doc.Database);
                    DBTransMrg.Commit(tran);
                }
            }
            catch (System.Exception)
            {
                // The same message as the ObjectIdCollection overload.
                UtilMessage.ShowErrorMessage(doc.Editor, Res._10310);
                DBTransMrg.Abort(tran);
                return false;
            }
            finally
            {
                if (tran != null)
                    DBTransMrg.Dispose(tran);
            }
            return true;
        }

        // Parallel or opposite directions have no cross product: they turn about the axis square to the start direction nearest Z.
        private static Matrix3d RotationFromTo(Vector3d startDirection, Vector3d endDirection, Point3d basePoint)
        {
            // The cross product is square to both directions, and its sign picks the turning
            // sense: rotating by the angle about it, right-handed, carries startDirection onto
            // endDirection. Example: start X, end Y gives axis Z, and GetAngleTo gives pi/2, so a
            // point at basePoint + (1,0,0) moves to basePoint + (0,1,0).
            Vector3d axis = startDirection.CrossProduct(endDirection);
            // GetAngleTo returns a value from 0 to pi. For parallel directions the angle is 0, so
            // the matrix is the identity whatever axis is used. For opposite directions it is pi,
            // a half turn about the fallback axis. That axis is square to startDirection because
            // it is a cross product with it.
            return Matrix3d.Rotation(startDirection.GetAngleTo(endDirection), axis.IsZeroLength() ? startDirection.GetPerpendicularVector().CrossProduct(startDirection) : axis, basePoint);
        }

        #endregion

        #region 镜像
        /// <summary>
        /// 手动选择的图元镜像
        /// </summary>
        /// <param name="doc">当前文件</param>
        /// <param name="objectIds">图元集</param>
        /// <param name="basePoint">旋转中心</param>
        /// <param name="startDirection">起始方向</param>
        /// <returns>是否成功</returns>
        public static bool MirrorEnts(Document doc, ObjectIdCollection objectIds, Point3d basePoint, Vector3d startDirection)
        {
            // The mirror plane passes through basePoint and has a normal square to startDirection,
            // so the line through basePoint along startDirection lies in the plane. Which plane
            // through that line is used depends on the perpendicular GetPerpendicularVector
            // returns.
            Vector3d normal = startDirection.GetPerpendicularVector();
            // 绕此点旋转镜像的变换矩阵
            Matrix3d BaseMat = Matrix3d.Mirroring(new Plane(basePoint, normal));

            // Uses the same transaction pattern as the rotate methods; only the matrix differs.
            Transaction tran = DBTransMrg.StartTransaction(doc.Database);
            try
            {
                // The block table is opened for read before the document lock is taken.
                BlockTable bt = (BlockTable)tran.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                using (doc.LockDocument())
                {
                    // Entities are reflected in place; no mirrored copy is made, so the originals
                    // change.
                    foreach (ObjectId id in objectIds)
                    {
                        EntTransform.Transform((Entity)tran.GetObject(id, OpenMode.ForWrite), BaseMat);
                    }
                    // Runs after every entity has been reflected.
                    Db2Data.WriteData(doc.Database);
                    DBTransMrg.Commit(tran);
                }
            }
            catch (System.Exception)
            {
                // Uses the same message as the rotate methods, and nothing is mirrored on failure.
                UtilMessage.ShowErrorMessage(doc.Editor, Res._10310);
                DBTransMrg.Abort(tran);
                return false;
            }
            finally
            {
                if (tran != null)
                    DBTransMrg.Dispose(tran);
            }
            return true;
        }

        #endregion

        #region 获取对象ID
        /// <summary>
        /// 获取制定图层上的对象ID组
        /// </summary>
        /// <param name="doc">当前文件</param>
        /// <param name="layerName">图层名称</param>
        /// <returns>对象ID组</returns>
        public static ObjectIdCollection GetObjectIdsFromLayer(Document doc, string layerName)
        {
            // The collection is created before the transaction, so every return path, including
            // the failure paths, hands back an object rather than null.
            ObjectIdCollection idCol = new ObjectIdCollection();
            // The transaction only reads; it is committed or disposed before the method returns.
            Transaction tran = DBTransMrg.StartTransaction(doc.Database);
            try
            {
                BlockTable bt = (BlockTable)tran.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                using (doc.LockDocument())
                {
                    SelectionFilter sf = ObjSelect.GetSelFilter(new TypedValue[] {
                            new TypedValue((int)DxfCode.LayerName, layerName)});
                    // The filter is on layer name only, so entities of every type on that layer in
                    // the whole drawing are returned.
                    PromptSelectionResult psr = doc.Editor.SelectAll(sf);
                    if (psr.Status != PromptStatus.OK)
                    {
                        // A non-OK selection shows a prompt and returns the still-empty collection
                        // without Commit; the finally block then disposes the transaction.
                        System.Windows.Forms.DialogResult dr = UtilMessage.ShowOKOrCancel(Res._10320 + layerName + Res._10330);
                        return idCol;
                    }
                    foreach (ObjectId id in psr.Value.GetObjectIds())
                    {
                        // The index returned by Add is not needed; ids are kept in selection
                        // order.
                        int i = idCol.Add(id);
                    }
                    // Committing a read-only transaction changes nothing in the drawing; it only
                    // closes the transaction normally.
                    DBTransMrg.Commit(tran);
                }

            }
            catch (System.Exception)
            {
                // An exception returns the ids gathered so far, which may be a partial list.
                System.Windows.Forms.DialogResult dr = UtilMessage.ShowOKOrCancel(Res._10340);
                DBTransMrg.Abort(tran);
                return idCol;
            }
            finally
            {
                if (tran != null)
                    DBTransMrg.Dispose(tran);
            }
            return idCol;
        }

        /// <summary>
        /// 批量获取制定图层上的对象ID组
        /// </summary>
        /// <param name="doc">当前文件</param>
        /// <param name="layers">图层集</param>
        /// <returns>对象ID组</returns>
        public static ObjectIdCollection GetObjectIdsFromLayers(Document doc, ArrayList layers)
        {
            // Ids from all layers go into this one collection in layer order.
            ObjectIdCollection idCol = new ObjectIdCollection();
            Transaction tran = DBTransMrg.StartTransaction(doc.Database);
            try
            {
                BlockTable bt = (BlockTable)tran.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                using (doc.LockDocument())
                {
                    // Each element must be a string, or the cast throws and the catch returns what
                    // was collected so far.
                    foreach (string layer in layers)
                    {
                        SelectionFilter sf = ObjSelect.GetSelFilter(new TypedValue[] {
                            new TypedValue((int)DxfCode.LayerName, layer)});
                        // SelectAll runs once per layer with a layer-name filter.
                        PromptSelectionResult psr = doc.Editor.SelectAll(sf);
                        if (psr.Status != PromptStatus.OK)
                        {
                            // A non-OK selection stops the whole scan. Ids from earlier layers are
                            // still returned, so the caller cannot tell a full result from a
                            // partial one by the returned value alone.
                            System.Windows.Forms.DialogResult dr = UtilMessage.ShowOKOrCancel(Res._10320 + layer + Res._10330);
                            return idCol;
                        }
                        foreach (ObjectId id in psr.Value.GetObjectIds())
                        {
                            // Ids are appended without checking whether an earlier layer already
                            // added them.
                            int i = idCol.Add(id);
                        }
                    }

                    // Reached only if every layer gave an OK selection.
                    DBTransMrg.Commit(tran);
                }

            }
            catch (System.Exception)
            {
                // Any exception returns the ids gathered up to that point.
                System.Windows.Forms.DialogResult dr = UtilMessage.ShowOKOrCancel(Res._10340);
                DBTransMrg.Abort(tran);
                return idCol;
            }
            finally
            {
                if (tran != null)
                    DBTransMrg.Dispose(tran);
            }
            return idCol;
        }

        /// <summary>
        /// 获取指定图层上的标注ID
        /// </summary>
        /// <param name="doc">当前文件</param>
        /// <param name="layerName">图层名</param>
        /// <returns>ID集合</returns>
        public static ObjectIdCollection GetDimObjectIdsOnLayer(Document doc, string layerName)
        {
            // Returns only the dimension entities among those selected on the layer.
            ObjectIdCollection idCol = new ObjectIdCollection();
            Transaction tran = DBTransMrg.StartTransaction(doc.Database);
            try
            {
                BlockTable bt = (BlockTable)tran.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                using (doc.LockDocument())
                {
                    // The selection itself has no type filter; the dimension test is done per
                    // object below.
                    SelectionFilter sf = ObjSelect.GetSelFilter(new TypedValue[] {
                            new TypedValue((int)DxfCode.LayerName, layerName)});
                    // A layer with no matching selection ends at the prompt below with an empty
                    // result.
                    PromptSelectionResult psr = doc.Editor.SelectAll(sf);
                    if (psr.Status != PromptStatus.OK)
                    {
                        System.Windows.Forms.DialogResult dr = UtilMessage.ShowOKOrCancel(Res._10320 + layerName + Res._10330);
                        return idCol;
                    }
                    foreach (ObjectId id in psr.Value.GetObjectIds())
                    {
                        // Each id is opened for read only to learn its class name.
                        DBObject dbo = tran.GetObject(id, OpenMode.ForRead);
                        // GeTools.GeClsName supplies the class name string that is compared below.
                        string dboName = GeTools.GeClsName(dbo);
                        // The test is an exact, case-sensitive match against seven class names. A
                        // class not named here is not counted as a dimension, even if it derives
                        // from one.
                        if (dboName.Equals("AcDbDiametricDimension") || dboName.Equals("AcDbRotatedDimension") || dboName.Equals("AcDbAlignedDimension") || dboName.Equals("AcDbOrdinateDimension")
                            || dboName.Equals("AcDbRadialDimension") || dboName.Equals("AcDbHelixArborOffsetDimension") || dboName.Equals("AcDb3PointAngularDimension"))
                        {
                            // The id is kept only when its class name is in the list above.
                            int i = idCol.Add(id);
                        }
                    }
                    // Commit only closes the read transaction; the drawing is unchanged.
                    DBTransMrg.Commit(tran);
                }
            }
            catch (System.Exception)
            {
                // On an exception the ids found so far are returned.
                System.Windows.Forms.DialogResult dr = UtilMessage.ShowOKOrCancel(Res._10340);
                DBTransMrg.Abort(tran);
                return idCol;
            }
            finally
            {
                if (tran != null)
                    DBTransMrg.Dispose(tran);
            }
            return idCol;
        }

        /// <summary>
        /// 获取指定图层上的几何图形ID
        /// </summary>
        /// <param name="doc">当前文件</param>
        /// <param name="layerName">图层名</param>
        /// <returns>ID集合</returns>
        public static ObjectIdCollection GetGeomObjectIdsOnLayer(Document doc, string layerName)
        {
            // Returns the complement of GetDimObjectIdsOnLayer for the same layer. Both test the
            // same seven names, so each selected id lands in exactly one of the two results.
            ObjectIdCollection idCol = new ObjectIdCollection();
            Transaction tran = DBTransMrg.StartTransaction(doc.Database);
            try
            {
                BlockTable bt = (BlockTable)tran.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                using (doc.LockDocument())
                {
                    // The layer filter is the same one used by the dimension collector, so both
                    // methods see the same selection.
                    SelectionFilter sf = ObjSelect.GetSelFilter(new TypedValue[] {
                            new TypedValue((int)DxfCode.LayerName, layerName)});
                    // SelectAll runs once, over the whole drawing.
                    PromptSelectionResult psr = doc.Editor.SelectAll(sf);
                    if (psr.Status != PromptStatus.OK)
                    {
                        // A non-OK selection shows a prompt and returns an empty collection.
                        System.Windows.Forms.DialogResult dr = UtilMessage.ShowOKOrCancel(Res._10320 + layerName + Res._10330);
                        return idCol;
                    }
                    foreach (ObjectId id in psr.Value.GetObjectIds())
                    {
                        // Each object is opened for read just to get its class name.
                        DBObject dbo = tran.GetObject(id, OpenMode.ForRead);
                        // The class name is the only test used to separate dimensions from other
                        // geometry.
                        string dboName = GeTools.GeClsName(dbo);
                        // Any object whose class name matches one of these is skipped; every other
                        // class, of any kind, is treated as geometry.
                        if (dboName.Equals("AcDb3PointAngularDimension") || dboName.Equals("AcDbDiametricDimension") || dboName.Equals("AcDbRotatedDimension") || dboName.Equals("AcDbAlignedDimension")
                            || dboName.Equals("AcDbOrdinateDimension") || dboName.Equals("AcDbRadialDimension") || dboName.Equals("AcDbHelixArborOffsetDimension"))
                        {
                            // 标注不计入几何图形
                        }
                        else
                        {
                            // Ids are kept in selection order.
                            int i = idCol.Add(id);
                        }
                    }
                    // Commit ends the read-only transaction.
                    DBTransMrg.Commit(tran);
                }
            }
            catch (System.Exception)
            {
                // A failure returns whatever geometry ids were already collected.
                System.Windows.Forms.DialogResult dr = UtilMessage.ShowOKOrCancel(Res._10340);
                DBTransMrg.Abort(tran);
                return idCol;
            }
            finally
            {
                if (tran != null)
                    DBTransMrg.Dispose(tran);
            }
            return idCol;
        }
        /// <summary>
        /// 获取组中的几何图形
        /// </summary>
        /// <param name="doc">当前文件</param>
        /// <param name="grp">组</param>
        /// <returns>id集合</returns>
        public static ObjectIdCollection GetGeomObjectIdsFromGroup(Document doc, Group grp)
        {
            // Applies the same dimension exclusion as GetGeomObjectIdsOnLayer, but to the members
            // of a group instead of a layer selection.
            ObjectIdCollection idCol = new ObjectIdCollection();
            // The group is passed in already opened; only its member entities are opened in this
            // transaction.
            Transaction tran = DBTransMrg.StartTransaction(doc.Database);

            try
            {
                // The block table is opened for read before the document lock is taken.
                BlockTable bt = (BlockTable)tran.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                using (doc.LockDocument())
                {
                    // GetAllEntityIds gives the group's member ids; there is no selection step, so
                    // this path has no selection-status check.
                    ObjectId[] ids = grp.GetAllEntityIds();
                    for (int i = 0; i < ids.Length; i++)
                    {
                        // Each member is opened for read only, to get its class name.
                        DBObject dbo = tran.GetObject(ids[i], OpenMode.ForRead);
                        // The class name is the only test used to separate dimensions from other
                        // geometry.
                        string dboName = GeTools.GeClsName(dbo);
                        // The list holds the same seven class names as the layer-based collectors,
                        // so the split is consistent between them.
                        if (dboName.Equals("AcDb3PointAngularDimension") || dboName.Equals("AcDbDiametricDimension") || dboName.Equals("AcDbRotatedDimension") || dboName.Equals("AcDbAlignedDimension")
                            || dboName.Equals("AcDbOrdinateDimension") || dboName.Equals("AcDbRadialDimension") || dboName.Equals("AcDbHelixArborOffsetDimension"))
                        {
                            // 标注不计入几何图形
                        }
                        else
                        {
                            // A member that is not a listed dimension is added to the result.
                            int a = idCol.Add(ids[i]);
                        }

                    }
                    // Commit ends the read-only transaction after all members are checked.
                    DBTransMrg.Commit(tran);
                }
            }
            catch (System.Exception)
            {
                // Unlike the layer collectors, a failure here shows an editor error message rather
                // than an OK/Cancel prompt; the partial collection is still returned.
                UtilMessage.ShowErrorMessage(doc.Editor, Res._10370);
                DBTransMrg.Abort(tran);
                return idCol;
            }
            finally
            {
                if (tran != null)
                    DBTransMrg.Dispose(tran);
            }
            return idCol;
        }
        #endregion
    }
}
