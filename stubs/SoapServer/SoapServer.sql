-- Tables of the SOAP stand-in (Program.cs). Run at every start; the score rows are added only
-- while sbh_fs_new is empty.
create table if not exists t_user_6in1 (userid text, password text, username text, departno text, type integer, gj text);
create table if not exists k_xx_xtyh (yhm text, mm text, xm text, ssdw text, yhjb text, dyjs text);
-- One row per uploaded folder: FileFolder_insert number 0 adds it, the upload's updates fill
-- fdj, cjh and peizhi, and the remark button fills bz.
create table if not exists t_File_CM (folder text, ext text, ver integer, username text, filesize text, filetime datetime, oper text, opdate datetime, fdj text, cjh text, peizhi text, bz text);
-- The numbered chunks (1, 2, ...) of an uploaded file; joined in order they give the file back.
create table if not exists t_fdb (folder text, ext text, ver integer, no integer, username text, filesize text, filetime datetime, oper text, opdate datetime, isfg integer, data blob);
-- Only deleted from by the upload of a project that was uploaded before.
create table if not exists t_fdb_up5m (folder text, no integer, data blob);
-- Score table: torque %, score 0-5 and rpm per engine digits.
create table if not exists sbh_fs_new (fdj text, nj integer, fenshu integer, zs integer);
-- Vehicle configuration by frame number (the procedure query_zhengche_Pz).
create table if not exists t_zhengche_pz (cjh text, peizhi text);
create table if not exists t_ecuqrinfo (fdjh text, ecuid text, qrinfo text);
create table if not exists t_bxk (bxkid text, fdjh text);
-- A plain default score for engines '11' and '10': 5 at 1200 rpm and 60 % torque, less away from it.
with recursive nj(v) as (select 0 union all select v + 10 from nj where v < 100),
zs(v) as (select 600 union all select v + 100 from zs where v < 2200)
insert into sbh_fs_new (fdj, nj, fenshu, zs)
select f.fdj, nj.v, max(0, 5 - abs(zs.v - 1200) / 200 - abs(nj.v - 60) / 20), zs.v
from (select '11' fdj union all select '10') f, nj, zs
where not exists (select 1 from sbh_fs_new);
