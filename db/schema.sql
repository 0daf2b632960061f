create table g_Checking_listMain (ruid int auto_increment primary key, order_no text, factory_id int, warehouse_id int, status text, inp_dt datetime, chk_date date);
create table g_Checking_listSub (order_no text, card_no text, locate_id int, part_id int, stock_qty decimal(9,2), chk_qty decimal(9,2));
create table g_Checking_listDetail (order_no text, carton_no text, warehouse_id int, locate_id int, part_id int, stock_qty decimal(9,2), chk_qty decimal(9,2), update_userid int, update_ymd date, update_hms time);
create table sys_factory (factory_id int, factory_name text);
create table sys_warehouse (warehouse_id int, warehouse_name text);
create table sys_locate (locate_id int, locate_name text);
create table sys_part (part_id int, part_no text, part_spec text, uom text);
create table sys_emp (emp_id int, emp_name text);
