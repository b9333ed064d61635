create table nc_text_gonggao (id integer primary key autoincrement, nc_title text, nc_content text, nc_bumen text, nc_time text, nc_type text);
create table nc_text_tongzhi (id integer primary key autoincrement, nc_title text, nc_content text, nc_bumen text, nc_time text, nc_type text);
create table nc_text_gongshi (id integer primary key autoincrement, nc_title text, nc_content text, nc_bumen text, nc_time text, nc_type text);
create table nc_ip (id integer primary key autoincrement, nc_ip text);
create table nc_admin_car (id integer primary key autoincrement, nc_number text, nc_address text, nc_action text, nc_time text, nc_pic text);
create table nc_admin_user (id integer primary key autoincrement, nc_user text, nc_pwd text);
insert into nc_admin_user (nc_user, nc_pwd) values ('admin', 'admin');
